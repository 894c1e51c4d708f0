/*
 * Second beach checkpoint. When "FP" enters the trigger, it shows the saving label, records beach
 * count 2 and saves the inventory. LoadBeachCP2 moves the player and camera here and reloads the
 * inventory after a delay.
 */
using UnityEngine;

public class checkPointBeach2 : MonoBehaviour {
	
	public GameObject mainFp;
	public GameObject mainWalkCam;
	public GameObject cp1FP;
	public GameObject cp1WalkCam;
	public SaveInventoryCP saveInv;
	public bool save;

	public GameObject SavingLabel;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void OnTriggerEnter(Collider col)
	{
		if(col.name == "FP")
		{
			SavingLabel.SetActive(true);
			PlayerPrefs.SetInt("beachCPcount", 2);
			saveInv.SaveInvCP();
			// Turning the trigger off limits the save to once per scene load.
			collider.enabled = false;
		}
	}

	public void LoadBeachCP2()
	{
		// Turned off before the player is placed here, so arriving by a load does not run
		// OnTriggerEnter and save again.
		collider.enabled = false;
		mainFp.transform.position = cp1FP.transform.position;
		mainFp.transform.rotation = cp1FP.transform.rotation;
		mainWalkCam.transform.position = cp1WalkCam.transform.position;
		mainWalkCam.transform.rotation = cp1WalkCam.transform.rotation;
		Invoke("Load", .75f);
	}
	
	public void Load()
	{
		saveInv.LoadInvCP();
	}

	/// <summary>
	/// Hides the label that OnTriggerEnter shows.
	/// </summary>
	public void DisableSaving ()
	{
			SavingLabel.SetActive (false);
	}
}
