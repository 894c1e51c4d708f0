using UnityEngine;

public class exteriorBreath : MonoBehaviour {

	public GameObject sound;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Turns the breathing sound on when the player enters and disables this trigger so it fires
	/// only once.
	/// </summary>
	public void OnTriggerEnter(Collider col)
	{
		if (col.name == "FP")
		{
			sound.SetActive(true);
			collider.enabled = false;
		}
	}
}
