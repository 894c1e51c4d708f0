/*
 * Exterior checkpoint 4. Entering the trigger as the FP object saves progress, and LoadExteriorCP4
 * moves the player and walk camera back here, then reloads the inventory 0.75 s later.
 */
using UnityEngine;

public class checkpointExterior4 : MonoBehaviour {

	public GameObject mainFP;
	public GameObject mainWalkCam;
	public GameObject cp4FP;
	public GameObject cp4WalkCam;

	public SaveInventoryCP saveInv;
	public GameObject SavingLabel;

	void Start(){
		
	}
	
	void Update(){
		
	}
	
	public void LoadExteriorCP4(){
		
		mainFP.transform.position = cp4FP.transform.position;
		mainFP.transform.rotation = cp4FP.transform.rotation;

		mainWalkCam.transform.position = cp4WalkCam.transform.position;
		mainWalkCam.transform.rotation = cp4WalkCam.transform.rotation;

		Invoke ("Load",.75f);
		collider.enabled = false;
		
	}
	
	public void Load(){
		saveInv.LoadInvCP ();
	}
	
	public void OnTriggerEnter(Collider col){
		
		if(col.collider.name == "FP"){
			
			SavingLabel.SetActive(true);
			
			// Disabling the collider makes this save happen only once until the collider is
			// enabled again.
			collider.enabled = false;
			
			// The checkpoint number and level name are stored in PlayerPrefs, so they persist
			// between sessions.
			PlayerPrefs.SetInt("exteriorCPcount",4);
			
			saveInv.SaveInvCP();
			
			PlayerPrefs.SetString("currentLevel","exterior");
			
			print(PlayerPrefs.GetInt("exteriorCPcount"));
			
			
		}
		
	}
	
	public void DisableSaving(){
		
		SavingLabel.SetActive(false);
		
	}
	
}
