using UnityEngine;

public class exteriorBreathStop : MonoBehaviour {
	
	public GameObject sound;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Stops the breathing when the player leaves and disables this trigger so it fires only once.
	/// </summary>
	public void OnTriggerExit(Collider col)
	{
		if (col.name == "FP")
		{
			sound.SetActive(false);
			collider.enabled = false;
		}
	}
}
