/*
 * A click, made while neither inventory panel is open, turns the wheel about its local y axis at
 * 50 degrees per second for seven seconds. It also plays the gas sound and solves a puzzle element
 * on this object if one exists.
 */
using UnityEngine;

public class ValveWheel : MonoBehaviour {

	public GameObject inventory;
	public GameObject inventorypopup;
	
	public Collider wheel;
	
	bool clicked;
	float clicktime;
	
	public AudioClip gaswheel;
	
	void Start () {
	
	}
	
	void Update () {
	
		if (clicked == true && Time.time - clicktime < 7) {
			transform.Rotate (0, 50 * Time.deltaTime, 0);
		}
		
		else if (clicked == true && Time.time - clicktime < 8) {
			clicked = false;
			wheel.enabled = true;
		}
	
	}
	
	void OnMouseDown () {
		
		if (!inventory.activeSelf && !inventorypopup.activeSelf && clicked == false) {
		
			clicked = true;
			clicktime = Time.time;
			audio.PlayOneShot (gaswheel);
			
			if(GetComponent<PuzzleElementController> () != null)
			GetComponent<PuzzleElementController> ().SolvePuzzle ();
			
		}

	}
	
}
