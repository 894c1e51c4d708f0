using UnityEngine;

public class Glow : MonoBehaviour {

	public GameObject objectGlow;
	public GameObject col;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnMouseDown(){
		objectGlow.SetActive(true);
		// Turns off the referenced collider after one click, so the glow triggers only once.
		col.collider.enabled = false;
	}
}
