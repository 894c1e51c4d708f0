/*
 * Restores the player at a beach checkpoint: the main player and walk camera take the stored
 * checkpoint transforms, and the saved inventory is reloaded shortly after.
 */
using UnityEngine;

public class checkpointBeach0 : MonoBehaviour {

	public GameObject mainFP;
	public GameObject mainWalkCam;
	public GameObject cp4FP;
	public GameObject cp4WalkCam;

	public SaveInventoryCP saveInv;

	void Start(){

	}
	
	void Update(){

	}

	public void LoadBeachCP4(){

		mainFP.transform.position = cp4FP.transform.position;
		mainFP.transform.rotation = cp4FP.transform.rotation;

		mainWalkCam.transform.position = cp4WalkCam.transform.position;
		mainWalkCam.transform.rotation = cp4WalkCam.transform.rotation;

		// Load runs 0.75 s later through Invoke, and disabling this collider stops the trigger
		// from firing again.
		Invoke ("Load",.75f);
		collider.enabled = false;

	}

	public void Load(){
		saveInv.LoadInvCP ();
	}

	public void OnTriggerEnter(Collider col){

		if(col.collider.name == "FP"){
			
		}
		
	}

}
