/*
 * Drives a drawer piece through six waypoint positions, one step per click, and reports when it
 * sits where the three-drawer pattern expects it. The lap clicks are accepted only after
 * PistolFrontNeedleScript.drawerThreeDoneCheck is 1. Two statics, drawerC3LapsState and
 * internalCheck1, must agree before a click starts the next lap coroutine, so clicks cannot
 * overlap moves. Update sets correctPatternCheck once this drawer and the C1 and C2 drawers all
 * report 1. The next frame then starts a single final move to the sixth waypoint. Separately, a
 * click plays audio and sets an animator bool once the paddle event and the buckle stage are done.
 */
using UnityEngine;
using System.Collections;

public class LowerDrawerC3Script : MonoBehaviour {

	[SerializeField]
	private GameObject animatorHolderSecretaryMain;
	public GameObject cam;
	
	public GameObject pSolid9Lap1;
	public GameObject pSolid9Lap2;
	public GameObject pSolid9Lap3;
	public GameObject pSolid9Lap4;
	public GameObject pSolid9Lap5;
	public GameObject pSolid9Lap6;
	/// <summary>
	/// The lap that the next click will run, from 1 to 6. Each lap coroutine advances it when its
	/// move finishes, and lap 6 wraps it back to 1.
	/// </summary>
	public static int drawerC3LapsState = 1;
	/// <summary>
	/// Set to 1 only when lap 2 or lap 4 finishes and to 0 after every other lap, so this drawer
	/// reports correct only while resting after one of those two laps.
	/// </summary>
	public static int drawerC3LapsStateCheck;
	public static int internalCheck;
	/// <summary>
	/// The lap most recently started. It is written at the start of each coroutine, so while a move
	/// runs it no longer equals drawerC3LapsState minus one, and further clicks are ignored until
	/// the move ends.
	/// </summary>
	public static int internalCheck1;
	/// <summary>
	/// Latched to 1 once all three drawers report correct. After that, lap clicks are refused and
	/// the final move is triggered.
	/// </summary>
	public static int correctPatternCheck;
	public static int LastTrasitionC3;
	/// <summary>
	/// Latched to 1 when the final move starts, so Update does not start it again on later frames.
	/// </summary>
	public static int lastLapCheckC3;

	IEnumerator TransitionLap6(){
		internalCheck1=0;
		float t = 0.0f;
		Vector3 startingPos = transform.position;
		while (t < 1.0f){
			// At a time scale of 1, this lap takes one second. The other laps divide by 1.5 and
			// take about 1.5 seconds.
			t += Time.deltaTime * (Time.timeScale/1f);
			// The start position stays fixed while t grows, so the motion is linear. Vector3.Lerp
			// clamps t, so an overshoot on the last frame still lands exactly on the waypoint.
			transform.position = Vector3.Lerp(startingPos,pSolid9Lap6.transform.position,t);
			yield return 0;
		}
		// Resetting both the state and internalCheck1 to their initial values lets the six-lap
		// cycle repeat.
		drawerC3LapsState=1;
		drawerC3LapsStateCheck=0;
		if (Debug.isDebugBuild) {
			Debug.Log ("Done");
		}
	}
	
	IEnumerator TransitionLap5(){
		internalCheck1=5;
		float t = 0.0f;
		Vector3 startingPos = transform.position;
		while (t < 1.0f){
			t += Time.deltaTime * (Time.timeScale/1.5f);
			transform.position = Vector3.Lerp(startingPos,pSolid9Lap5.transform.position,t);
			yield return 0;
		}
		drawerC3LapsState=6;
		drawerC3LapsStateCheck=0;
		if (Debug.isDebugBuild) {
			Debug.Log ("Done");
		}
	}
	
	IEnumerator TransitionLap4(){
		internalCheck1=4;
		float t = 0.0f;
		Vector3 startingPos = transform.position;
		while (t < 1.0f){
			t += Time.deltaTime * (Time.timeScale/1.5f);
			transform.position = Vector3.Lerp(startingPos,pSolid9Lap4.transform.position,t);
			yield return 0;
		}
		drawerC3LapsState=5;
		drawerC3LapsStateCheck=1;
		if (Debug.isDebugBuild) {
			Debug.Log ("Done");
		}
	}
	
	IEnumerator TransitionLap3(){
		internalCheck1=3;
		float t = 0.0f;
		Vector3 startingPos = transform.position;
		while (t < 1.0f){
			t += Time.deltaTime * (Time.timeScale/1.5f);
			transform.position = Vector3.Lerp(startingPos,pSolid9Lap3.transform.position,t);
			yield return 0;
		}
		drawerC3LapsState=4;
		drawerC3LapsStateCheck=0;
		if (Debug.isDebugBuild) {
			Debug.Log ("Done");
		}
	}
	
	IEnumerator TransitionLap2(){
		internalCheck1=2;
		float t = 0.0f;
		Vector3 startingPos = transform.position;
		while (t < 1.0f){
			t += Time.deltaTime * (Time.timeScale/1.5f);
			transform.position = Vector3.Lerp(startingPos,pSolid9Lap2.transform.position,t);
			yield return 0;
		}
		drawerC3LapsState=3;
		drawerC3LapsStateCheck=1;
		if (Debug.isDebugBuild) {
			Debug.Log ("Done");
		}
	}

	IEnumerator TransitionLap1(){
		internalCheck1=1;
		float t = 0.0f;
		Vector3 startingPos = transform.position;
		while (t < 1.0f){
			t += Time.deltaTime * (Time.timeScale/1.5f);
			transform.position = Vector3.Lerp(startingPos,pSolid9Lap1.transform.position,t);
			yield return 0;
		}
		drawerC3LapsState=2;
		drawerC3LapsStateCheck=0;
		if (Debug.isDebugBuild) {
			Debug.Log ("Done");
		}

	}

	IEnumerator TransitionLastLapC3(){

		// Set before the first yield, so the Update check that started this coroutine is false
		// from the next frame on.
		lastLapCheckC3 = 1;
		float t = 0.0f;
		Vector3 startingPos = transform.position;
		while (t < 1.0f){
			t += Time.deltaTime * (Time.timeScale/1.5f);
			transform.position = Vector3.Lerp(startingPos,pSolid9Lap6.transform.position,t);
			yield return 0;
		}

		// Signals that the last move has finished; the drawer now rests on the sixth waypoint.
		LastTrasitionC3 = 1;
	}

	void Update () {

		// This check runs before the pattern check below, so the final move begins on the frame
		// after correctPatternCheck becomes 1.
		if (correctPatternCheck == 1 && lastLapCheckC3 == 0) {
			StartCoroutine(TransitionLastLapC3());
		}

		/* Check if all correct patterns are done or not */
		if (drawerC3LapsStateCheck == 1 && LowerDrawerC1Script.drawerC1LapsCheck == 1 && LowerDrawerC2Script.drawerC2LapsStateCheck == 1 && correctPatternCheck == 0) {
			// Requires the flags of all three drawers at once; a lap that finishes on a
			// non-pattern step resets this drawer's flag to 0.
			correctPatternCheck = 1;
		}

		if(Input.GetMouseButtonDown(0)){
			if(cam.activeSelf){
				Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				// collider.Raycast tests only this object's own collider, so other objects in
				// front do not block the click.
				if(collider.Raycast(ray,out hit,100.0f))
			   	{
					if(hit.collider.gameObject == this.gameObject){
						// The click does something only after the left lower paddle animation
						// event reports 1 and the pistol buckle sequence has set
						// drawerTwoDoneCheck.
						if(AnimatorControllerEventHandler.leftLowerPaddleEventOutput == 1f && PistolBuckleScript.drawerTwoDoneCheck==1){
						/* Play the sample audio for the Lower drawer */
						audio.Play();
						animatorHolderSecretaryMain.GetComponentInChildren<Animator>().SetBool("LowerDrawerC3Pressed",true);
					
						}
					}

				}
			}else{
				if(Debug.isDebugBuild){
					Debug.Log ("Camera is disabled!");
				}
			}
		}

		/* We have taken input from the player drawer states are completed now */
		if (PistolFrontNeedleScript.drawerThreeDoneCheck == 1 && correctPatternCheck == 0) {
		
			// Lap clicks are taken only while the pattern is unsolved; once correctPatternCheck is
			// 1, this block is skipped.
			if(Input.GetMouseButtonDown(0)){
				if(cam.activeSelf){
					Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
					RaycastHit hit;
					if(collider.Raycast(ray,out hit,100.0f))
					{
						if(hit.collider.gameObject == this.gameObject){
						
							// Each condition pairs a state with the previous lap's number. For
							// example, after lap 2 ends, the state is 3 and internalCheck1 is 2,
							// so only lap 3 can start.
							if(drawerC3LapsState == 1 && internalCheck1 == 0){					
								StartCoroutine(TransitionLap1());
							}
							if(drawerC3LapsState == 2 && internalCheck1 == 1){					
								StartCoroutine(TransitionLap2());				
							}
							if(drawerC3LapsState == 3 && internalCheck1 == 2){					
								StartCoroutine(TransitionLap3());
							}

							if(drawerC3LapsState == 4 && internalCheck1 == 3){					
								StartCoroutine(TransitionLap4());		
							}

							if(drawerC3LapsState == 5 && internalCheck1 == 4){					
								StartCoroutine(TransitionLap5());		
							}

							if(drawerC3LapsState == 6 && internalCheck1 == 5){					
								StartCoroutine(TransitionLap6());				
							}
						}
						
					}
				}else{
					if(Debug.isDebugBuild){
						Debug.Log ("Camera is disabled!");
					}
				}
			}

		}
	}
}
