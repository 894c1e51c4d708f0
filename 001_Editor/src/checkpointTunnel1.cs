/*
 * Tunnel checkpoint 1 saves when the linked door opens, not on a trigger. The first time Update
 * sees cp1.open, it shows the saving label, records tunnel count 1, saves the inventory and hides
 * batScare. LoadTunnelCP1 restores the player here.
 */
using UnityEngine;

public class checkpointTunnel1 : MonoBehaviour {

	public DoorScript cp1;
	public GameObject mainFP;
	public GameObject mainWalkCam;
	public GameObject cp1FP;
	public GameObject cp1WalkCam;
	public SaveInventoryCP saveInv;
	public bool save;
	public GameObject batScare;
	public GameObject SavingLabel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// save is never reset to false in this class, so the block runs at most once per component
		// lifetime.
		if(cp1.open && !save)
		{
			SavingLabel.SetActive(true);
			PlayerPrefs.SetInt("TunnelcpCount", 1);
			PlayerPrefs.SetString("currentLevel", "Tunnel");
			saveInv.SaveInvCP();
			save = true;
			batScare.SetActive(false);
		}
	}
	public void LoadTunnelCP1()
	{
		mainFP.transform.position = cp1FP.transform.position;
		mainFP.transform.rotation = cp1FP.transform.rotation;
		mainWalkCam.transform.position = cp1WalkCam.transform.position;
		mainWalkCam.transform.rotation = cp1WalkCam.transform.rotation;
		// Load is called by its string name after the 0.75 second delay.
		Invoke("Load", .75f);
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
