using UnityEngine;

public class SpiritHouseScript : MonoBehaviour {

	public Animator anim;
	public GameObject coin;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown() {
	
		// Enabling the Animator blocks repeat clicks, so health is restored to full only once.
		if (!anim.enabled) {
			anim.enabled = true;
			DestroyScript.playerhealth = 1f;
			Invoke ("coinCollider", 4.5f);
		}

	}
	
	public void coinCollider(){
	    coin.collider.enabled = true;
	}
	
}
