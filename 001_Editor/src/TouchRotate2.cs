/*
 * Turns a dial by add_angle degrees per click, eased over physics steps. OnMouseDown records the
 * start and target yaw, and FixedUpdate closes part of the remaining gap each step until it is
 * within 0.1 degree, then snaps to the rounded target.
 */
using UnityEngine;

public class TouchRotate2 : MonoBehaviour {
	
	
	public bool move;
	public GameObject dial;
	public float initialA;
	public float finalA;
	public int add_angle = 18;
	public static Vector3 eulerA;
	public GameObject inventory;
	public GameObject inventorypopup;
	
	// Use this for initialization
	void Start () {
		
	}
	
	void FixedUpdate () {
		if (move == true) {
			eulerA = dial.transform.localEulerAngles;
			
			// t = fixedDeltaTime × 10 is 0.2 at the default 0.02 step, so each step closes a fifth
			// of the gap. An 18-degree turn gets within 0.1 degree in about 24 steps.
			float new_y = Mathf.Lerp(initialA, finalA, Time.fixedDeltaTime * 10);
			initialA =  new_y;
			if (Debug.isDebugBuild)
				Debug.Log("init " + initialA + " finalA " + finalA + " new_y " + new_y);
			
			
			
			eulerA.y = new_y;   
			
			dial.transform.localEulerAngles = eulerA; 
			
			if (Mathf.Abs(finalA - new_y) < 0.1f) {
				if (Debug.isDebugBuild)
					Debug.Log("move false");
				move = false;
				eulerA = dial.transform.localEulerAngles;
				eulerA.y = Mathf.Round(finalA); 
				dial.transform.localEulerAngles = eulerA;
			}
		}
	}
	
	public void OnMouseDown(){
		if (inventory.activeSelf == false && inventorypopup.activeSelf == false && Cutscenes.cutscene == false ) {
			if (FirstPersonExterior.treasurebox == false){
				FirstPersonExterior.treasurebox = true;
			}
			// Clicks during a turn are ignored, so targets never stack.
			if (move == false) {
				move = true;
				AudioInventoryObj.golgothaRot = true;
				initialA = dial.transform.localEulerAngles.y;
				finalA = initialA + add_angle;
			}
		}
		
	}
	
	
	
}
