/*
 * Moves the player to targetpos when this waypoint is clicked. OnMouseDown checks the game
 * setting, that the camera is active and the controller enabled, and that no cutscene or inventory
 * popup is showing. It then stores this waypoint's instance id in the shared static id and picks a
 * facing from the player's yaw. Update disables the controller and pulls the player 30% of the
 * remaining distance each frame. Within 0.05 units, only the waypoint whose id was stored last
 * enables the controller again.
 */
using UnityEngine;

public class WayPointScript : MonoBehaviour {

	public GameObject fp;
	public GameObject fpcam;
	public GameObject targetpos;
	public CharacterController charcont;
	
	Vector3 pos;
	bool hit;
	bool forward;
	
	float hittime;
	float yrot;
	public static int id;
	
	public float forwardlow;
	public float forwardhigh;
	
	public GameObject fpfake;
	public GameObject fpcamfake;
	
	public GameObject fpfakereverse;
	public GameObject fpcamfakereverse;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Vector3.Distance (fp.transform.position, targetpos.transform.position) > 0.05f && hit == true) {
		
			charcont.enabled = false;
			pos = fp.transform.position;
			// A lerp of 0.3 per frame closes the gap geometrically: from 1 unit away, 0.7, 0.49
			// and 0.34 remain after the first frames, and the gap falls below 0.05 after nine
			// frames.
			pos = Vector3.Lerp (pos, targetpos.transform.position, 0.3f);
			fp.transform.position = pos;
			
			// On waypoints tagged "oriented", each frame copies the player's and camera's local
			// rotation, and the camera's local position, from the fake forward or reverse objects.
			if (tag == "oriented") {
				if (forward) {
					fp.transform.localRotation = fpfake.transform.localRotation;
					fpcam.transform.localRotation = fpcamfake.transform.localRotation;
					fpcam.transform.localPosition = fpcamfake.transform.localPosition;
				}
				
				else {
					fp.transform.localRotation = fpfakereverse.transform.localRotation;
					fpcam.transform.localRotation = fpcamfakereverse.transform.localRotation;
					fpcam.transform.localPosition = fpcamfakereverse.transform.localPosition;
				}
			}	
		}
		
		else if (id == GetInstanceID ()) {
			charcont.enabled = true;
			hit = false;
		}

	}
	
	void OnMouseDown () {
	
		if(Debug.isDebugBuild)Debug.Log (" Click Waypoint : GameSetting.waypoint_enable"+GameSetting.waypoint_enable);
		if (GameSetting.waypoint_enable == false)
		return;
		
		if(Debug.isDebugBuild)Debug.Log (" Click Waypoint - fpcam.activeSelf "+fpcam.activeSelf+" charcont.enabled "+charcont.enabled+" Cutscenes.cutscene "+Cutscenes.cutscene+" InventoryManager.invpop "+ InventoryManager.invpop);
		if (fpcam.activeSelf && charcont.enabled && !Cutscenes.cutscene && !InventoryManager.invpop) {
						
				hit = true;
		  	    hittime = Time.time;
				id = GetInstanceID ();
		        yrot = fp.transform.eulerAngles.y;
		
		        // eulerAngles.y lies in 0 to 360; mapping values above 180 gives -180 to 180, so
		        // 350 becomes -10 and forwardlow/forwardhigh can span zero.
		        if (yrot > 180) {
		        	yrot = yrot - 360;
		        }
		
				// Both bounds are exclusive, so a yaw exactly equal to either one counts as
				// reverse.
				if (yrot > forwardlow && yrot < forwardhigh) {
					forward = true;
				}
				
				else {
					forward = false;
				}
				
		}

	}
}
