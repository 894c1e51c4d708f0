using UnityEngine;

public class scare14stoneface : MonoBehaviour {

	public GameObject poisongas;

	public GameObject poisonface;

	public GameObject poisonlight;

	public static bool poisonstart;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnMouseDown()
	{
		// The face reacts only when the player is standing inside the scare14 trigger.
		if(scare14Trigger.canpress)
		{
			poisongas.SetActive(true);
			poisonface.SetActive(true);
			poisonlight.SetActive(true);

			// poisonstart is static and never cleared here, so the gas keeps doing damage after it
			// starts.
			poisonstart = true;

		}
	}
}
