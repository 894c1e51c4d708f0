/*
 * Tunnel checkpoint 3. When "FP" enters the trigger, it shows the saving label, records tunnel
 * count 3 and level "Tunnel", and saves the inventory once. LoadTunnelCP3 restores the player and
 * camera transforms, then the inventory after 0.75 seconds.
 */
using UnityEngine;

public class checkPointTunnel3 : MonoBehaviour {
	
	public GameObject mainFP;
	public GameObject mainWalkCam;
	public GameObject cp3FP;
	public GameObject cp3WalkCam;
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
			PlayerPrefs.SetInt("TunnelcpCount", 3);
			PlayerPrefs.SetString("currentLevel", "Tunnel");
			saveInv.SaveInvCP();
			// After this, the trigger cannot fire again until the scene reloads.
			collider.enabled = false;
		}
	}
	public void LoadTunnelCP3()
	{
		mainFP.transform.position = cp3FP.transform.position;
		mainFP.transform.rotation = cp3FP.transform.rotation;
		mainWalkCam.transform.position = cp3WalkCam.transform.position;
		mainWalkCam.transform.rotation = cp3WalkCam.transform.rotation;
		Invoke("Load", .75f);
		// Keeps the player placed here by a load from saving the checkpoint again.
		collider.enabled = false;
	}

	public void DisableSaving ()
	{
			SavingLabel.SetActive (false);
	}

	public void Load()
	{
		saveInv.LoadInvCP();
	}
}
