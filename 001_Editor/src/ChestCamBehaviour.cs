/*
 * Drives a camera that looks at a target: while travel is on and under four seconds have passed
 * since starttime, it rises and moves forward. Otherwise a two-finger pinch moves it along the
 * line to the target, but only while the inventory is closed.
 */
using UnityEngine;

public class ChestCamBehaviour : MonoBehaviour {
	private float camspeed;
	private Vector3 pos;
	public GameObject target;
	public bool travel;
	public float starttime;
	private Vector3 offset;
	private float lastdistance;
	private float speed = 10.0f;
	// Use this for initialization
	void Start () {
		camspeed = 0.15f;
		travel = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (travel && Time.time-starttime<4.0f ) {
			pos = transform.position;
			pos.y += camspeed*Time.deltaTime;
			pos.z += camspeed*Time.deltaTime;
			transform.position = pos;
			transform.LookAt (target.transform);
		} else {
			offset = transform.position-target.transform.position;
			transform.LookAt (target.transform);
		
			if (Input.touchCount == 2 && InventoryManager.invpop == false) {
				// Spreading the fingers moves the camera toward the target by offset times frame
				// time, until it is within 0.5 units.
				if (Vector2.Distance(Input.GetTouch (0).position,Input.GetTouch (1).position)>lastdistance && Vector3.Distance(transform.position,target.transform.position)>0.5f){
						transform.Translate (-offset*Time.deltaTime, Space.World);
				}
				// Pinching moves it away, but only while it is nearer than 2 units.
				if (Vector2.Distance(Input.GetTouch (0).position,Input.GetTouch (1).position)<lastdistance && Vector3.Distance(transform.position,target.transform.position)<2.0f){
						transform.Translate (offset*Time.deltaTime, Space.World);
				}
				// Stored for next frame's comparison. It starts at zero, so the first two-finger
				// frame reads as a spread.
				lastdistance = Vector2.Distance (Input.GetTouch (0).position, Input.GetTouch (1).position);
			}
		}
	}
}
