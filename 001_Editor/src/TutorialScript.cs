using UnityEngine;
using System.Collections;

/// <summary>
/// Tutorial script.
/// </summary>
public class TutorialScript : MonoBehaviour {
	
	/// <summary>
	/// Gameobjects.
	/// </summary>

	public GameObject TutorialBlocker;
	
	public GameObject WayPoint1;
	
	public GameObject TouchAndDrag;
	
	public GameObject TapHereToMove;
	
	public GameObject Pointer;
	
	public GameObject PointerWayPoint;
	
	public GameObject PointerRight;

	/// <summary>
	/// Locations for the pointers.
	/// </summary>

	public GameObject Left;
	
	public GameObject Right;
	
	public GameObject Down;

	/// <summary>
	/// The transform objects used for relocating the pointer (during the joystick tutorial.
	/// </summary>

	public Transform JoyStick1;

	public Transform JoyStick2;

	public Transform JoyStick3;

	public Transform JoyStick4;

	public Transform JoyStick5;

	public Transform JoyStick6;

	/// <summary>
	/// The labels used in the tutorial.
	/// </summary>

	public GameObject ForwardLabel;

	public GameObject LeftLabel;

	
	public GameObject BackLabel;
	
	public GameObject RightLabel;

	/// <summary>
	/// Booleans that control when the tutorial switches from one step to another.
	/// </summary>

	public static bool L1 = false;
	
	public static bool D1 = false;
	
	public static bool R1 = false;
	
	public static bool F1 = true;

	/// <summary>
	/// The joy1 bool is to see if the joystick tutorial is complete, and allow the player to continue.
	/// </summary>

	public static bool Joy1 = false;

	/// <summary>
	/// These control the movement tutorial bools, left, down and right.
	/// </summary>

	public static bool GoRight = false;

	/// <summary>
	/// Static, so these flags outlive a scene reload and must be reset by hand to replay the
	/// tutorial.
	/// </summary>
	public static bool GoDown = false;

	public static bool GoLeft = false;

	/// <summary>
	/// This makes the player go to the next tutorial.
	/// </summary>

	public static bool StartNextTut = false;

	/// <summary>
	/// These Booleans are the active booleans for each joystick marker.
	/// </summary>

	public bool RightActive1 = true;

	public bool RightActive2 = false;

	public bool RightActive3 = false;

	public bool RightActive4 = false;

	public bool RightActive5 = false;

	public bool RightActive6 = false;

	/// <summary>
	/// Movement tutorial counter. Used to count how many times the player does the movement tutorial.
	/// </summary>

	public static int MovementTutorialCount = 0;

	/// <summary>
	/// Start tutorial, waits 2.5 sec to start, sets tutorial objects and labels active, and sets tutorial condition/location within the PlayerPrefs.
	/// </summary>

	IEnumerator Start () {
		// Update already runs during this wait, so the movement block stays idle unless
		// tutorialControl was already 1.
		yield return new WaitForSeconds (2.5f);

			TutorialBlocker.SetActive (true);
			
			Pointer.SetActive (true);
			
			ForwardLabel.SetActive (true);

		// A stored 2 means the tutorial finished and is kept; any other value, including an unset
		// key read as 0, becomes 1.
		if (PlayerPrefs.GetInt("tutorialControl") != 2) {
			PlayerPrefs.SetInt ("tutorialControl", 1);
		}
	}

	/// <summary>
	/// This function is used to activate the way point marker.
	/// </summary>

	public void RightPointerEnd(){
		// Only shows the waypoint; tutorialControl is not changed here.
		WayPoint1.SetActive (true);
	}

	/// <summary>
	/// The way point is used to start the first mission, always assumes control on first maze playthrough.
	/// </summary>

	public void WayPointPointer(){
		PlayerPrefs.SetInt ("beachCPCount", 4);

		FirstPersonBeach.Tutorial = true;
		
		TouchAndDrag.SetActive (false);
		
		TapHereToMove.SetActive (false);
		
		Pointer.SetActive (false);
		
		PointerRight.SetActive (false);
		
		PointerWayPoint.SetActive (false);
		
		TutorialBlocker.SetActive (false);

		// Storing 2 makes Update re-hide these objects and show WayPoint1 every frame, in this and
		// later sessions.
		PlayerPrefs.SetInt ("tutorialControl", 2);
	}

	/// <summary>
	/// Activates the appropriate tutorial objects based on the players PlayerPrefs. Initiates/checks conditions which allow the player to move on to next part of tutorial.
	/// </summary>

	void Update () {

		/*
		 * Makes sure the player has completed all but starting mission tutorial.
		 */
		if (PlayerPrefs.GetInt ("tutorialControl") == 2) {
			
			// Re-applied every frame while the stored value is 2, so any of these objects switched
			// on elsewhere is undone by the next frame.
			WayPoint1.SetActive (true);
			
			FirstPersonBeach.Tutorial = true;
			
			TutorialBlocker.SetActive (false);
			
			Pointer.SetActive (false);
			
			PointerRight.SetActive (false);
			
			PointerWayPoint.SetActive (false);
			
			TouchAndDrag.SetActive (false);
			
			TapHereToMove.SetActive (false);
		}

		/*
		 * This if statement controls the first tutorialbeachload (where the player learns about movement controls) based on the beachload and tutorialcontrol condition before it.
		 */
		if (PlayerPrefs.GetInt ("beachLoad") == 1 && PlayerPrefs.GetInt ("tutorialControl") == 1) {
			// Each label branch needs exactly one direction flag set and StartNextTut clear; with
			// two flags set no branch runs and the labels keep their last state.
			if(GoLeft == true && GoDown == false && GoRight == false && StartNextTut == false){
				ForwardLabel.SetActive(false);
				
				LeftLabel.SetActive(true);
				
				RightLabel.SetActive(false);
				
				BackLabel.SetActive(false);
				
				// Eases toward the target by deltaTime × 0.5 of the gap each frame; at 60 fps that
				// is about 0.8%, so it never lands exactly.
				Pointer.transform.position = Vector3.Lerp(Pointer.transform.position  , Left.transform.position  , Time.deltaTime *.5f);
			}
			if(GoLeft == false && GoDown == true && GoRight == false && StartNextTut == false){
				RightLabel.SetActive(false);
				
				ForwardLabel.SetActive(false);
				
				LeftLabel.SetActive(false);
				
				BackLabel.SetActive(true);
				
				Pointer.transform.position = Vector3.Lerp(Pointer.transform.position, Down.transform.position, Time.deltaTime *.5f);
			}
			if(GoLeft == false && GoDown == false && GoRight == true && StartNextTut == false){
				ForwardLabel.SetActive(false);
				
				LeftLabel.SetActive(false);
				
				BackLabel.SetActive(false);
				
				RightLabel.SetActive(true);
				
				Pointer.transform.position = Vector3.Lerp(Pointer.transform.position  , Right.transform.position  , Time.deltaTime *.5f);
			}
			// Takes priority over the direction flags and clears them, so the three branches above
			// stay off from the next frame.
			if(StartNextTut == true){
				PointerRight.SetActive(true);
				TouchAndDrag.SetActive(true);
				
				RightLabel.SetActive(false);
				
				BackLabel.SetActive(false);
				
				ForwardLabel.SetActive(false);
				
				LeftLabel.SetActive(false);
				
				Pointer.SetActive(false);

				GoRight = false;
				GoLeft = false;
				GoDown = false;

			}

			/*
			 * These if statements control the flow of the joystick tutorial, by activating markers and allowing the player to progress to the next.
			 */
			if (RightActive1 == true && RightActive2 == false && RightActive3 == false && RightActive4 == false && RightActive5 == false && RightActive6 == false) {

				// Rate 1.5 × deltaTime moves about 2.5% of the remaining gap per frame at 60 fps.
				PointerRight.transform.position = Vector3.Lerp (PointerRight.transform.position, JoyStick1.position, Time.deltaTime * 1.5f);

			} 

			
			// The 0.1 threshold is needed because the eased move only approaches the marker and
			// never reaches it exactly.
			if (Vector3.Distance (PointerRight.transform.position, JoyStick1.position) < 0.1f) {
				
				RightActive1 = false;
				
				RightActive2 = true;
				
				
			}
			// Each step demands every other flag false, so exactly one marker is the target at a
			// time.
			if (RightActive2 == true && RightActive1 == false && RightActive3 == false && RightActive4 == false && RightActive5 == false && RightActive6 == false) {
				
				PointerRight.transform.position = Vector3.Lerp (PointerRight.transform.position, JoyStick2.position, Time.deltaTime * 1.5f);
				
			} 
			
			if (Vector3.Distance (PointerRight.transform.position, JoyStick2.position) < 0.1f) {
				
				RightActive2 = false;
				
				RightActive3= true;
				
			}

			if (RightActive3 == true && RightActive2 == false && RightActive1 == false && RightActive4 == false && RightActive5 == false && RightActive6 == false) {
				
				PointerRight.transform.position = Vector3.Lerp (PointerRight.transform.position, JoyStick3.position, Time.deltaTime * 1.5f);
				
			} 
			
			if (Vector3.Distance (PointerRight.transform.position, JoyStick3.position) < 0.1f) {
				
				RightActive3 = false;
				
				RightActive4= true;
				
			}

			if (RightActive4 == true && RightActive2 == false && RightActive3 == false && RightActive1 == false && RightActive5 == false && RightActive6 == false) {
				
				PointerRight.transform.position = Vector3.Lerp (PointerRight.transform.position, JoyStick4.position, Time.deltaTime * 1.5f);
				
			} 
			
			if (Vector3.Distance (PointerRight.transform.position, JoyStick4.position) < 0.1f) {
				
				RightActive4 = false;
				
				RightActive5= true;
				
			}

			if (RightActive5 == true && RightActive2 == false && RightActive3 == false && RightActive4 == false && RightActive1 == false && RightActive6 == false) {
				
				PointerRight.transform.position = Vector3.Lerp (PointerRight.transform.position, JoyStick5.position, Time.deltaTime * 1.5f);
				
			} 
			
			if (Vector3.Distance (PointerRight.transform.position, JoyStick5.position) < 0.1f) {
				
				RightActive5 = false;
				
				RightActive6= true;
				
			}

			if (RightActive6 == true && RightActive2 == false && RightActive3 == false && RightActive4 == false && RightActive5 == false && RightActive1 == false) {
				
				PointerRight.transform.position = Vector3.Lerp (PointerRight.transform.position, JoyStick6.position, Time.deltaTime * 1.5f);
				
			} 
			
			// Marker 6 hands back to marker 1, so the pointer keeps cycling the six joystick
			// positions while this block runs.
			if (Vector3.Distance (PointerRight.transform.position, JoyStick6.position) < 0.1f) {
				
				RightActive6 = false;
				
				RightActive1= true;
				
			}
		}
	}
}
