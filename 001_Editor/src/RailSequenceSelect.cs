/*
 * Starts the trolley rail sequence when this collider is clicked. While the sequence runs, it
 * keeps the `back` object visible only when the trolley sits at waypoint 0.
 */
using UnityEngine;

public class RailSequenceSelect : MonoBehaviour {

	public GameObject inventory;
	public GameObject inventorypopup;
	public Collider col;
	public TrolleyWaypointMovement twm;
	public GameObject back;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
		if(FirstPersonBeach.railsequence){

			// `back` is shown only at the first waypoint. The `activeSelf` checks avoid calling
			// `SetActive` every frame.
			if(twm.index == 0){
				if(!back.activeSelf)
					back.SetActive(true);

			}
			else{
				if(back.activeSelf)
					back.SetActive(false);
			}
		}

	}

	void OnMouseDown(){

		// The click is ignored while the inventory, its popup, a cutscene, the first-person sword
		// or an already running rail sequence is active. This collider is then disabled, so it
		// starts the sequence only once.
		if(!inventory.activeSelf && !inventorypopup.activeSelf && !Cutscenes.cutscene && !FixSword.fpswordActive && !FirstPersonBeach.railsequence){
			FirstPersonBeach.railsequence = true;
			col.enabled = false;
		}	
	}
}
