using UnityEngine;
using System.Collections;

/// <summary>
/// Drives one puzzle tile. A tile only swaps with the empty slot when the empty slot's state value
/// is one below or one above this tile's own state value.
/// </summary>
public class pCube99ClickScript : MonoBehaviour {
	public GameObject cam;
	Vector3 startingPosition, endingPosition;
	public GameObject emptyObject;
	
	/// <summary>
	/// This tile's slot number. It must always differ by one from the empty slot's value whenever a
	/// move is allowed.
	/// </summary>
	public static int pCube99StateValue = 10;
	
	// Use this for initialization
	void Start () {
		//Keep track of starting position
		startingPosition = transform.localPosition;
	}
	
	/// <summary>
	/// The parameters hide the fields of the same names, so the lerp uses the values captured when
	/// the move started.
	/// </summary>
	IEnumerator Transition(Vector3 startingPosition, Vector3 endingPosition) {
		//float interpolation ratio
		float t = 0;
		while(t < 1) {
			// t grows by scaled frame time, so the slide takes about one second. With a timeScale
			// of 0 it never ends.
			t += Time.deltaTime * (Time.timeScale/1.0f);
			//the linear interpolation function , to move to the open cube spot
			transform.localPosition = Vector3.Lerp(startingPosition, endingPosition, t);
			// The loop yields once per frame. The final snap afterwards corrects the overshoot
			// past t = 1.
			yield return 0;
		}
		//set the moving cube position to the empty's
		transform.localPosition = emptyObject.transform.localPosition;
		//set the empty cube position to the moving one's
		emptyObject.transform.localPosition = this.startingPosition;
		//the empty's becomes the starting
		this.startingPosition = transform.localPosition;
		//show state of animation
		emptyCubeClickScript.isAnimating = false;
		//turn ON collider
		GetComponentInChildren<BoxCollider>().enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
		// The collider and isAnimating checks block a second click while a slide is running.
		if (Input.GetMouseButtonDown(0) && GetComponentInChildren<BoxCollider>().enabled && !emptyCubeClickScript.isAnimating && cam.activeSelf) {
			//create a ray 
			Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			//if ray hits a box collider, is at the same time IS NOT animating, and cube's cam is on...
			if (collider.Raycast(ray, out hit, 100.0f) &&  (hit.collider.gameObject).name == "pCube99") {
				// The empty slot is one below this tile, so the two values are swapped.
				if(emptyCubeClickScript.emptyCubeStateValue == 9) {
					//track the numbers and which one is empty
					emptyCubeClickScript.emptyCubeStateValue = 10;
					// The state values are updated before the animation starts, so other tiles see
					// the new layout straight away.
					pCube99StateValue = 9;
					//disable collider
					GetComponentInChildren<Collider>().enabled = false;
					//show state of animation
					emptyCubeClickScript.isAnimating = true;
					//audio
					audio.Play ();
					//move the cube
					StartCoroutine(Transition(startingPosition, emptyObject.transform.localPosition));
				}
				//move to the right
				else if(emptyCubeClickScript.emptyCubeStateValue == 10) {
					//track the numbers and which one is empty
					emptyCubeClickScript.emptyCubeStateValue = 9;
					// The empty slot takes this tile's old value, one below it.
					pCube99StateValue = 10;
					//disable collider
					GetComponentInChildren<BoxCollider>().enabled = false;
					//show state of animation
					emptyCubeClickScript.isAnimating = true;
					//audio
					audio.Play ();
					//move the cube
					StartCoroutine(Transition(startingPosition, emptyObject.transform.localPosition));
				}
				//can't move
				else {
					//do nothing
				}
			}
		}
	}

}
