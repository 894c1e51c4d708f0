/*
 * Drives the main sculpture animation from coin and key progress. Each InsertCoin's playAnim plays
 * its own keyhole clip once. With all four played, mainAnim is set, and when the InsertKey reports
 * keyAnim the puzzle is solved, the head is lowered and a sound is scheduled five times. Once the
 * head drops below headLimit, lightAB is enabled and the head is set to a fixed rotation.
 */
using UnityEngine;

public class PlayAnimation : MonoBehaviour {

	public GameObject key;
	public Vector3 headrotate = new Vector3(0f,-9f,0f);
	public GameObject lightAB;

	public GameObject head;
	public GameObject headLimit;

	public bool side1;
	public bool side2;
	public bool side3;
	public bool side4;

	public InsertCoin c1;
	public InsertCoin c2;
	public InsertCoin c3;
	public InsertCoin c4;

	public InsertKey k;

	public bool mainAnim;
	public bool down;
	public TouchRotateSculptureA Script;

	public bool camAnim;

	public AudioClip crossfront;
	public AudioClip crossback;
	public AudioClip crossdown;

	// Use this for initialization
	void Start () {
		// Every clip on this Animation plays at double speed.
		foreach (AnimationState state in animation) {
			state.speed = 2f;	
			}
	}
	
	// Update is called once per frame
	void Update () {

		if (c1.playAnim && !side1) {
			animation.Play ("KeyHole1");
			side1 = true;
				}

		if (c2.playAnim && !side2) {
			animation.Play ("KeyHole2");
			side2 = true;
				}

		if (c3.playAnim && !side3) {
			animation.Play ("KeyHole3");
			side3 = true;
				}

		if (c4.playAnim && !side4) {
			animation.Play ("KeyHole4");
			side4 = true;
				}

		if (side1 && side2 && side3 && side4) {
			mainAnim = true;
				}

		// down makes this block run once; without it, the sound would be scheduled again every
		// frame.
		if (mainAnim && !down && k.keyAnim) {
						if(GetComponent<PuzzleElementController>() != null)
						{
							GetComponent<PuzzleElementController>().SolvePuzzle();
						}
			animation.Play ("HeadDown");
			down = true;
			// Five one-shots at 0.5, 4, 7.5, 11 and 14.5 s, spaced 3.5 s apart.
			Invoke("PlayCrossBack",0.5f);
			Invoke("PlayCrossBack",4f);
			Invoke("PlayCrossBack",7.5f);
			Invoke("PlayCrossBack",11f);
			Invoke("PlayCrossBack",14.5f);
				}

		// This is checked every frame, so while the head is below the limit, lightAB is re-enabled
		// and the rotation is reassigned each frame.
		if (head.transform.position.y < headLimit.transform.position.y) {
			lightAB.SetActive(true);
			camAnim = true;
			head.transform.localEulerAngles = headrotate;
				}
	}

	void PlayCrossFront(){
		audio.PlayOneShot (crossfront);
	}

	void PlayCrossBack(){
		audio.PlayOneShot (crossback);
	}

	void PlayCrossDown(){
		audio.PlayOneShot (crossdown);
	}


}
