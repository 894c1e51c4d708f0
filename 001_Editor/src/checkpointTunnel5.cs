/*
 * Tunnel checkpoint 5. When "FP" enters the trigger, it shows the saving label, records tunnel
 * count 5 and level "Tunnel", saves the inventory and disables the trigger. LoadTunnelCP5 restores
 * the player and camera, then reloads the inventory 0.75 seconds later.
 */
using UnityEngine;

public class checkPointTunnel5 : MonoBehaviour {
	
	public GameObject mainFP;
	public GameObject mainWalkCam;
	public GameObject cp5FP;
	public GameObject cp5WalkCam;
	public SaveInventoryCP saveInv;
	
	public GameObject SavingLabel;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void OnTriggerEnter(Collider col)
	{
		if(col.collider.name == "FP")
		{
			SavingLabel.SetActive(true);
			PlayerPrefs.SetInt("TunnelcpCount", 5);
			PlayerPrefs.SetString("currentLevel", "Tunnel");
			saveInv.SaveInvCP();
			// The trigger is turned off so the save happens once per scene load.
			collider.enabled = false;
		}
	}
	public void LoadTunnelCP5()
	{
		mainFP.transform.position = cp5FP.transform.position;
		mainFP.transform.rotation = cp5FP.transform.rotation;
		mainWalkCam.transform.position = cp5WalkCam.transform.position;
		mainWalkCam.transform.rotation = cp5WalkCam.transform.rotation;
		Invoke("Load", .75f);
		// Turning the trigger off keeps the player placed here from setting off another save.
		collider.enabled = false;
	}
	
	public void Load()
	{
		saveInv.LoadInvCP();
	}

	public void DisableSaving ()
	{
			SavingLabel.SetActive (false);
	}

}
