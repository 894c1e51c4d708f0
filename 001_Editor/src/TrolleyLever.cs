/*
 * Turns a held mouse press on the lever into lever states, which are shared through the static
 * `movement`. Each time no lever animation is playing, the state steps once: from mid to "front"
 * (which also starts the trolley forward), and from "front" or "back" back to mid.
 */
using UnityEngine;

public class TrolleyLever : MonoBehaviour {

	private bool mousedown;
	/// <summary>
	/// `movement` is read by `TrolleyWaypointMovement`. The empty string means mid, and the other
	/// values are "front" and "back".
	/// </summary>
	public static string movement;
	public Animation anim;
	public TrolleyWaypointMovement trolley;

	// Use this for initialization
	void Start () {
		movement = string.Empty;
	}
	
	// Update is called once per frame
	void Update () {

		if(mousedown){
			// State changes wait for any lever transition to finish. Holding the button therefore
			// toggles once per completed animation, not once per frame.
			if(!anim.IsPlaying("LeverMidToBack") && !anim.IsPlaying("LeverMidToFront") 
			   && !anim.IsPlaying("LeverBackToMid") && !anim.IsPlaying("LeverFrontToMid")){
				if(movement == string.Empty){
					movement = "front";
					anim.Play("LeverMidToFront");
					trolley.forward = true;
				}
				else if(movement == "back"){
					movement =  string.Empty;
					anim.Stop();
					anim.Play("LeverBackToMid");
				}
				else if(movement == "front"){
					movement = string.Empty;
					anim.Play("LeverFrontToMid");
				}
			}
		}
	}

	void OnMouseDown(){
		mousedown = true;
	}

	void OnMouseUp(){
		mousedown = false;
	}
}
