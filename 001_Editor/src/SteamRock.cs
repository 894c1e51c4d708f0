/*
 * A click slides the rock along its negative right axis at 0.1 units per second for one second,
 * then hides the steam. Once more than eight seconds have passed since the click, the rock snaps
 * back to its start position and shows the steam again.
 */
using UnityEngine;

public class SteamRock : MonoBehaviour {

	public GameObject steam;
	
	Vector3 pos;
	public float pushtime;
	public bool push;
	
	// Use this for initialization
	void Start () {
		pos = transform.position;
		push = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (push == true) {
			transform.Translate(-transform.right * Time.deltaTime * 0.1f);
			
			if (Time.time - pushtime > 1) {
				push = false;
				steam.SetActive (false);
			}
		}
		
		else {
			// This branch runs on every frame after the eight seconds, so position and steam are
			// set again each frame until the next click.
			if (Time.time - pushtime > 8) {
				transform.position = pos;
				steam.SetActive (true);
			}
		}
		
	}
	
	void OnMouseDown () {
		AudioInventoryObj.steamrock = true;
		pushtime = Time.time;
		push = true;
		
		// Solving the puzzle is optional and happens only when a PuzzleElementController sits on
		// this object.
		PuzzleElementController peCtrl = GetComponent<PuzzleElementController> ();
		
		if(peCtrl != null)
		peCtrl.SolvePuzzle ();
	}
	
}
