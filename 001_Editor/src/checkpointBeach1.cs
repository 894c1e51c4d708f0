/*
 * First beach checkpoint. Update marks beach checkpoint 1 as saved. LoadBeachCP1 moves the player
 * and walk camera to the stored transforms and reloads the saved inventory.
 */
using UnityEngine;

public class checkPointBeach1 : MonoBehaviour {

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

		// The condition holds every frame while the stored level matches the loaded scene and the
		// beach count is neither 2 nor 3. A missing key reads as 0 and also passes.
		if(PlayerPrefs.GetString("currentLevel") == Application.loadedLevelName && PlayerPrefs.GetInt("beachCPcount") != 2 && 
		   PlayerPrefs.GetInt("beachCPcount") != 3) 
		{
			PlayerPrefs.SetInt("beachCPcount", 1);
			saveInv.SaveInvCP();
			save = false;

		}
	}
	public void LoadBeachCP1()
	{
		mainFp.transform.position = cp1FP.transform.position;
		mainFp.transform.rotation = cp1FP.transform.rotation;
		mainWalkCam.transform.position = cp1WalkCam.transform.position;
		mainWalkCam.transform.rotation = cp1WalkCam.transform.rotation;
		// The inventory loads 0.75 seconds after the move, not at once.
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
