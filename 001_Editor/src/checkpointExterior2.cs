/*
 * Exterior checkpoint 2. When "FP" enters the trigger, it shows the saving label, records exterior
 * count 2 and level "exterior", saves the inventory and disables this trigger. LoadExteriorCP2
 * moves the player back and swaps which collider is active. Update sets save once the gem object
 * is active after the trigger has fired.
 */
using UnityEngine;

public class checkpointExterior2 : MonoBehaviour {

	public GameObject mainFP;
	public GameObject mainWalkCam;
	public GameObject cp2FP;
	public GameObject cp2WalkCam;
	public GameObject cp2Collider;
	public GameObject ruinStoneGem;
	public SaveInventoryCP saveInv;
	public bool save;
	public bool canSave;

	public GameObject SavingLabel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// save only ever goes from false to true here. While canSave is false, an active gem does
		// nothing.
		if(ruinStoneGem.activeSelf && canSave && !save)
		{
			save = true;
		}
	}
	
	public void LoadExteriorCP2()
	{
		mainFP.transform.position = cp2FP.transform.position;
		mainFP.transform.rotation = cp2FP.transform.rotation;
		mainWalkCam.transform.position = cp2WalkCam.transform.position;
		mainWalkCam.transform.rotation = cp2WalkCam.transform.rotation;
		Invoke("Load", .75f);

		// After a load, the cp2Collider object's collider is on and this trigger is off.
		cp2Collider.collider.enabled = true;
		collider.enabled = false;
	}
	
	public void Load()
	{
		saveInv.LoadInvCP();
	}

	/// <summary>
	/// canSave is set only on this path, so the Update check can pass only after the player has
	/// walked in.
	/// </summary>
	public void OnTriggerEnter(Collider col)
	{
		if(col.collider.name == "FP")
		{
			SavingLabel.SetActive(true);
			canSave = true;
			PlayerPrefs.SetInt("exteriorCPcount", 2);
			PlayerPrefs.SetString("currentLevel", "exterior");
			saveInv.SaveInvCP();
			collider.enabled = false;
		}
	}

	public void DisableSaving ()
	{
		SavingLabel.SetActive (false);
	}
}
