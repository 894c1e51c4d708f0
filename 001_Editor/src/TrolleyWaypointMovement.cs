/*
 * Moves the trolley along `waypoints` in physics steps. `forward` and `backward` are started from
 * outside, and movement waits until the matching lever animation has finished. At each waypoint,
 * the trolley goes on to the next one only while `TrolleyLever.movement` still holds its
 * direction. Otherwise, or at either end of the array, it stops. `index` is the current target and
 * is read elsewhere to detect positions.
 */
using UnityEngine;

public class TrolleyWaypointMovement : MonoBehaviour {

	public Transform[] waypoints;
	public int index;
	private Vector3 lookrot;

	private float speed;
	public bool forward, backward;

	public Animation anim;

	// Use this for initialization
	void Start () {
		index = 0;
		speed = 10.0f;
		forward = false;
		backward = false;
	}

	void FixedUpdate(){

		// Forward takes priority if both flags are set. Motion does not begin while the lever is
		// still swinging forward.
		if(forward && !anim.IsPlaying("LeverMidToFront")){
			MoveForward();
		} 
		else if(backward && !anim.IsPlaying("LeverMidToBack")){
			MoveBackward();
		}
	}

	void MoveForward(){
		// Arrival within 0.05 stops the trolley by default. It goes on only if the lever still
		// says "front" and another waypoint exists. With 69 waypoints, it therefore stops with
		// `index` at 68.
		if(Vector3.Distance(transform.position, waypoints[index].position) < 0.05f){
			forward = false;
			if(TrolleyLever.movement == "front"){
				forward = true;
				if(index + 1 < waypoints.Length){
					index++;
				}
				else if(forward){
					forward = false;
				}
			}
		}

		if(forward){
			lookrot =  waypoints[index].position - transform.position;
			transform.rotation =  Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(lookrot), Time.deltaTime);
			// The step is `Time.deltaTime` units, which inside `FixedUpdate` is the fixed
			// timestep. That makes the trolley travel 1 unit per second.
			transform.position = Vector3.MoveTowards(transform.position, waypoints[index].position, Time.deltaTime);

			// The wheel animation crossfades in only when no lever transition is playing, so it
			// does not override the lever clips on the same `Animation`.
			if(!anim.IsPlaying("LeverMidToBack") && !anim.IsPlaying("LeverMidToFront") 
				&& !anim.IsPlaying("LeverBackToMid")  && !anim.IsPlaying("LeverFrontToMid")){
				anim.animation.CrossFade("WheelForward");
			}
		}
	}

	void MoveBackward(){
		// This mirrors `MoveForward`: it steps `index` down while the lever says "back" and stops
		// at waypoint 0.
		if(Vector3.Distance(transform.position, waypoints[index].position) < 0.05f){
			backward = false;
			if(TrolleyLever.movement == "back"){
				backward = true;
				if(index > 0){
					index--;
				}
				else if(backward){
					backward = false;
				}
			}
		}

		if(backward){
			// The look vector is reversed, so the trolley keeps facing away from the waypoint it
			// is backing toward.
			lookrot =  transform.position - waypoints[index].position;
			transform.rotation =  Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(lookrot), Time.deltaTime);
			transform.position = Vector3.MoveTowards(transform.position, waypoints[index].position, Time.deltaTime);

			if(!anim.IsPlaying("LeverMidToBack") && !anim.IsPlaying("LeverMidToFront")  
			   && !anim.IsPlaying("LeverBackToMid") && !anim.IsPlaying("LeverFrontToMid")){
				anim.animation.CrossFade("WheelReverse");
			}
		}
	}
}
