/*
 * Waits until both wires report completed, then turns on the battery hum and hint, marks the
 * puzzle solved and lights the lamp five seconds later. switchon makes this happen once;
 * afterwards Update only eases the camera toward campos.
 */
using UnityEngine;

public class TurnLightOn : MonoBehaviour {

	public GameObject wire1, wire2, light, batteryhum, cam, hint;
	private bool switchon;
	public Transform campos;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {	
		if (switchon == false) {
			TestWires ();
		} else {
			cam.transform.position = Vector3.Lerp(cam.transform.position, campos.position, Time.deltaTime * 3f);
			cam.transform.rotation = Quaternion.Lerp(cam.transform.rotation, campos.rotation, Time.deltaTime * 3f);
		}
	}

	void TestWires () {
		// Both LightOn components are looked up every frame until the puzzle is solved.
		if (wire1.GetComponent<LightOn> ().completed == true && wire2.GetComponent<LightOn> ().completed == true) {
			switchon = true;
			batteryhum.SetActive(true);
			
			if(hint.activeSelf == false)
				hint.SetActive(true);
			
			// The light appears after 5 seconds of game time while the camera is still moving.
			Invoke ("TurnLightsOn", 5f);
			if(GetComponent<PuzzleElementController>() != null)
				GetComponent<PuzzleElementController>().SolvePuzzle();
		}
	}

	void TurnLightsOn () {
		if (light.activeSelf == false) {
			light.SetActive (true);
		}
	}

}
