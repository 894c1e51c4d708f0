/*
 * Handles a door opened with a sheckle. A click asks InventoryManager whether one is held and
 * shows either the use popup or the refusal popup. OnYes consumes the sheckle and slides it toward
 * finalpos; once it arrives, the door eases toward opendoorlimit and the gas chamber collider is
 * enabled.
 */
using UnityEngine;

public class openDoor : MonoBehaviour {

	public GameObject usepopup;
	public GameObject nosheckle;
	public GameObject sheckle;
	public GameObject finalpos;
	public GameObject door;
	public GameObject gaschamber;
	public bool clicked;
	public bool showpopup;
	public Vector3 opendoorlimit;
	public Vector3 doorangle;
	public InventoryManager invm;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		doorangle = door.transform.localEulerAngles;

		// Mapping y to −180..180 lets the door ease toward a negative opendoorlimit directly,
		// rather than through 360.
		if (doorangle.y > 180) {
			doorangle.y -= 360;
		}

		if(clicked == true){
			sheckle.transform.position = Vector3.MoveTowards(sheckle.transform.position, finalpos.transform.position,Time.deltaTime*0.25f);
			if (sheckle.transform.position == finalpos.transform.position){
				sheckle.SetActive(false);
				// Each frame covers deltaTime × 0.75 of the remaining angle, and the check below
				// snaps the door once it is within 0.01.
				door.transform.localEulerAngles = Vector3.Lerp (doorangle, opendoorlimit, Time.deltaTime*0.75f);

				if (Vector3.Distance (doorangle, opendoorlimit) < 0.01f){
					door.transform.localEulerAngles = opendoorlimit;
					gaschamber.collider.enabled = true;
				}
			}
		}

		// The popup is chosen in Update, one frame after the click that set showpopup.
		if (showpopup == true) {
			invm.TestShecklePresence();
			if (InventoryManager.shecklepresent){
				usepopup.SetActive(true);
			} else {
				nosheckle.SetActive(true);
			}
			showpopup = false;
		}
	}

	public void OnMouseDown(){
		
		showpopup = true;
	}
	
	public void OnYes(){
		sheckle.SetActive(true);
		usepopup.SetActive(false);
		collider.enabled = false;
		clicked = true;
		invm.UseSheckle();

	}
	
	public void OnNo(){
		usepopup.SetActive(false);
	}
}
