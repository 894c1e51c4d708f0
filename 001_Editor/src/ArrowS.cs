/*
 * Handles a click on one of two ballistas, identified by object name. It switches to the matching
 * aim camera, disables its collider so it cannot be clicked again, and places shootobject at
 * objtransform.
 */
using UnityEngine;

public class ArrowS : MonoBehaviour {

	public Collider collider;

	public GameObject shootobject;
	public Transform objtransform;
	public GameObject inventory;
	public GameObject inventorypopup;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		// Clicks are ignored while the inventory or its popup is open.
		if(!inventory.activeSelf && !inventorypopup.activeSelf){
			// Objects with any other name do nothing.
			if(name == "Ballista_Anim (2)"){
				FirstPersonView.switchaimcam = true;
				collider.enabled = false;

				shootobject.transform.position = objtransform.position;
				shootobject.transform.rotation = objtransform.rotation;

				// Clears the shot flag for the newly loaded arrow.
				AimAndShoot.arrowtriggered = false;

				if(GetComponent<PuzzleElementController>() != null)
					GetComponent<PuzzleElementController>().SolvePuzzle();

			}else if(name == "Ballista_Anim _ball"){
				FirstPersonView.switchaim2cam = true;
				collider.enabled = false;
				
				shootobject.transform.position = objtransform.position;
				shootobject.transform.rotation = objtransform.rotation;
				
				AimAndShoot.balltriggered = false;

				if(GetComponent<PuzzleElementController>() != null)
					GetComponent<PuzzleElementController>().SolvePuzzle();
			}
		}
	}
}
