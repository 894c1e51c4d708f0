/*
 * Tunnel checkpoint 2. When "FP" enters the trigger, it records tunnel count 2 and level "Tunnel",
 * saves the inventory, disables the trigger and hides both compass objects. LoadTunnelCP2 moves
 * the player and camera back and reloads the inventory after 0.75 seconds.
 */
using UnityEngine;

public class checkPointTunnel2 : MonoBehaviour {

	public GameObject mainFP;
	public GameObject mainWalkCam;
	public GameObject cp2FP;
	public GameObject cp2WalkCam;
	public SaveInventoryCP saveInv;
	public GameObject fpCompass;
	public GameObject lavaCompass;
	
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
			PlayerPrefs.SetInt("TunnelcpCount", 2);
			PlayerPrefs.SetString("currentLevel", "Tunnel");
			saveInv.SaveInvCP();
			collider.enabled = false;
			// The compasses are hidden only on this trigger path, not when loading.
			fpCompass.SetActive(false);
			lavaCompass.SetActive(false);
		}
	}

	public void LoadTunnelCP2()
	{
		mainFP.transform.position = cp2FP.transform.position;
		mainFP.transform.rotation = cp2FP.transform.rotation;
		mainWalkCam.transform.position = cp2WalkCam.transform.position;
		mainWalkCam.transform.rotation = cp2WalkCam.transform.rotation;
		Invoke("Load", .75f);
		// Keeps the player placed here by a load from setting off a second save.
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
