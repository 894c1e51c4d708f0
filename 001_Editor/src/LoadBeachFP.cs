/*
 * Watches the trolley ride and, once, hands control back to the walking player. It copies the
 * trolley rig's pose onto the main first-person rig, ends the rail sequence, shows the inventory
 * arrow and stores checkpoint 3 through `saveInv`.
 */
using UnityEngine;

public class LoadBeachFP : MonoBehaviour {

	public TrolleyWaypointMovement trollyEnd;
	public bool load;

	public GameObject mainFP, mainWalkCam, trolleyFP, trolleyWalkCam;
	public GameObject invArrow;

	public SaveInventoryCP saveInv;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// This fires when the trolley sits at waypoint 68 and is no longer moving forward. The
		// `load` flag keeps the handover from repeating on later frames.
		if(trollyEnd!=null && trollyEnd.index == 68 && !trollyEnd.forward && !load){
			load = true;
			
			mainFP.transform.position = trolleyFP.transform.position;
			mainFP.transform.eulerAngles = trolleyFP.transform.eulerAngles;

			mainWalkCam.transform.position = trolleyWalkCam.transform.position;
			mainWalkCam.transform.eulerAngles = trolleyWalkCam.transform.eulerAngles;

			FirstPersonBeach.railsequence = false;

			invArrow.SetActive(true);

			PlayerPrefs.SetInt("beachCPcount", 3);
			saveInv.SaveInvCP();

		}
	}
}
