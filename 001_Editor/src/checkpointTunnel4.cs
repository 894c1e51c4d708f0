/*
 * Tunnel checkpoint 4 is a clickable lever. A click plays its "down" animation, sets the shared
 * door flag, records tunnel count 4, saves the inventory and solves an attached puzzle if one
 * exists. Start sets the flag when count 4 is already stored, and Update then deactivates
 * checkpointdoor once.
 */
using UnityEngine;

public class checkPointTunnel4 : MonoBehaviour {

	public GameObject checkpointdoor;
	/// <summary>
	/// Static and only ever set to true in this class, so once set it stays true for the rest of
	/// the session, across scene reloads too.
	/// </summary>
	public static bool cpdoorbool;
	public bool close;
	public GameObject mainFP;
	public GameObject mainWalkCam;
	public GameObject cp4FP;
	public GameObject cp4WalkCam;
	public SaveInventoryCP saveInv;
	public GameObject SavingLabel;
	// Use this for initialization
	void Start () {
		int lastCheckPointIndex =  PlayerPrefs.GetInt("TunnelcpCount", 0);
		if(lastCheckPointIndex == 4)
		{
			cpdoorbool = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// close limits the door deactivation to a single call per instance.
		if(cpdoorbool && !close)
		{
			checkpointdoor.SetActive(false);
			close = true;
		}
	}

	public void OnMouseDown()
	{
		SavingLabel.SetActive (true);
		AudioInventoryObj.pullcog = true;
		animation.Play("down");
		cpdoorbool = true;
		// Turning the collider off stops further clicks, so the lever works once per load.
		collider.enabled = false;
		PlayerPrefs.SetInt("TunnelcpCount", 4);
		PlayerPrefs.SetString("currentLevel", "Tunnel");
		saveInv.SaveInvCP();
		// Skips SolvePuzzle when no PuzzleElementController is attached to this object.
		if(GetComponent<PuzzleElementController>() != null)
		{
			GetComponent<PuzzleElementController>().SolvePuzzle();
		}

	}
	public void LoadTunnelCP4()
	{
		mainFP.transform.position = cp4FP.transform.position;
		mainFP.transform.rotation = cp4FP.transform.rotation;
		mainWalkCam.transform.position = cp4WalkCam.transform.position;
		mainWalkCam.transform.rotation = cp4WalkCam.transform.rotation;
		Invoke("Load", .75f);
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
