/*
 * Restores exterior checkpoint 1. It moves the player and walk camera to the stored transforms,
 * records exterior count 1 and the current level, and reloads the saved inventory after 0.75
 * seconds.
 */
using UnityEngine;

public class checkpointExterior1 : MonoBehaviour {
	
	public GameObject mainFp;
	public GameObject mainWalkCam;
	public GameObject cp1FP;
	public GameObject cp1WalkCam;
	public SaveInventoryCP saveInv;
	public bool save;

	public void LoadExteriorCP1()
	{
		mainFp.transform.position = cp1FP.transform.position;
		mainFp.transform.rotation = cp1FP.transform.rotation;
		mainWalkCam.transform.position = cp1WalkCam.transform.position;
		mainWalkCam.transform.rotation = cp1WalkCam.transform.rotation;
		// This load method also writes the checkpoint keys, so loading here sets the exterior
		// count back to 1.
		PlayerPrefs.SetInt("exteriorCPcount", 1);
		PlayerPrefs.SetString("currentLevel", "exterior");
		Invoke("Load", .75f);
	}
	
	public void Load()
	{
		saveInv.LoadInvCP();
	}
}
