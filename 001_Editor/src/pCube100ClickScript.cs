/*
 * Handles clicks on this cube and moves it into the position of the emptyObject marker, then swaps
 * the two. A click counts only while the cube's box collider is on, no cube is animating, and cam
 * is active. Each move toggles the shared emptyCubeClickScript state between 8 and 9 and gives
 * pCube100StateValue the other value. Transition moves the cube over one second, then swaps the
 * positions and re-enables input.
 */
using UnityEngine;
using System.Collections;

public class pCube100ClickScript : MonoBehaviour {
	/// <summary>
	/// Always takes the value the empty-cube state did not: 8 when that becomes 9, and 9 when it
	/// becomes 8.
	/// </summary>
	public static int pCube100StateValue = 9;
	public GameObject cam;
	/// <summary>
	/// The cube's resting local position, updated after each move.
	/// </summary>
	Vector3 startingPosition;
	Vector3 endingPosition;

	public GameObject emptyObject;
	
	// Use this for initialization
	void Start () {
		startingPosition = transform.localPosition;
	}
	
	IEnumerator Transition(Vector3 startingPosition1, Vector3 endingPosition1){
		
		float t = 0.0f;
		
		while(t<1.0f){
			// With timeScale 1, t grows by deltaTime each frame, so a move lasts 50 frames at 50
			// frames per second.
			t += Time.deltaTime * (Time.timeScale/1f);
			
			transform.localPosition = Vector3.Lerp(startingPosition1, endingPosition1, t);
			yield return 0;
		}

		// The cube snaps to the marker and the marker moves to the cube's old place, so the two
		// trade places. For example, a cube at (0,0,0) and a marker at (1,0,0) end with the cube
		// at (1,0,0) and the marker at (0,0,0).
		transform.localPosition = emptyObject.transform.localPosition;
		emptyObject.transform.localPosition = startingPosition; 
		// Refreshed so the next move starts from the cube's new position.
		startingPosition = transform.localPosition;
		// The shared flag is cleared and the collider re-enabled only here, so no click is
		// accepted until the move has finished.
		emptyCubeClickScript.isAnimating = false;
		GetComponentInChildren<BoxCollider>().enabled =true;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetMouseButtonDown(0) && this.GetComponentInChildren<BoxCollider>().enabled == true && emptyCubeClickScript.isAnimating ==false && cam.activeSelf)
		{
			
			Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if(collider.Raycast(ray, out hit, 100.0f))
			{
				if(hit.collider.gameObject.name == "pCube100")
				{
					// A click acts only when the shared state is 8 or 9; other values leave the
					// cube where it is.
					if(emptyCubeClickScript.emptyCubeStateValue == 8){
						emptyCubeClickScript.emptyCubeStateValue = 9; 
						pCube100StateValue = 8;
						GetComponentInChildren<Collider>().enabled =false;
						
						emptyCubeClickScript.isAnimating = true;						
						audio.Play();
						
						// Both branches move toward the marker's current position; only the state
						// values they write differ.
						StartCoroutine(Transition(startingPosition, emptyObject.transform.localPosition));
					}else if(emptyCubeClickScript.emptyCubeStateValue == 9){
						emptyCubeClickScript.emptyCubeStateValue = 8; 
						pCube100StateValue = 9;
						GetComponentInChildren<BoxCollider>().enabled =false;
						
						emptyCubeClickScript.isAnimating = true;	
						audio.Play();
						
						StartCoroutine(Transition(startingPosition, emptyObject.transform.localPosition));
					}
					
					
				}
			}	
		}
	}
}
