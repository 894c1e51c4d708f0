/*
 * Reacts to button latches each frame. The first frame a button's press is true and its playAnimN
 * false, it plays that clip, lights its lamp, starts the stone sounds and sets the flag so this
 * runs once. Buttons reset playAnimN to false to allow a replay. The main piston press sets
 * sequence, which ends all further clips; LightCDCollider reads sequence too.
 */
using UnityEngine;

public class SculptureDSequence : MonoBehaviour
{

	public bool sequence;
	public PushButton3 push3;
	public PushButton4 push4;
	public PushButton5 push5;
	public PushButton9 push9;
	public PushButton1_1 push1;
	public PushButton1_2 push2;
	public PushMainPiston pushMain;
	public bool playAnim3;
	public bool playAnim4;
	public bool playAnim5;
	public bool playAnim9;
	public bool playAnim1;
	public bool playAnim2;
	public bool playAnimPiston;


	public AudioClip centerdown;
	public AudioClip centerslide;
	public AudioClip stonedown;
	public AudioSource asrc;
	public Light[] lights;

	// Use this for initialization
	void Start ()
	{
		// Every lamp starts off. lights needs six entries, mapped per button as 3→2, 4→3, 5→4,
		// 9→1, 1-1→0 and 1-2→5.
		foreach (Light light in lights) {
			light.gameObject.SetActive (false);
		}
	}

	// Update is called once per frame
	void Update ()
	{

	
		if (push3.press == true && playAnim3 == false && sequence == false) {
		
			// Playing a new clip stops the one playing on the same layer, so two buttons triggered
			// in one frame leave only the later clip running.
			animation.Play ("3");
			playAnim3 = true;
			PlaySound ();
			lights [2].gameObject.SetActive (true);
		}
		if (push4.press == true && playAnim4 == false && sequence == false) {
			
			animation.Play ("4");
			playAnim4 = true;
			PlaySound ();
			lights [3].gameObject.SetActive (true);
		}
		if (push5.press == true && playAnim5 == false && sequence == false) {
	
			animation.Play ("5");
			playAnim5 = true;
			PlaySound ();
			lights [4].gameObject.SetActive (true);
		}
		if (push9.press == true && playAnim9 == false && sequence == false) {
			
			animation.Play ("9");
			playAnim9 = true;
			PlaySound ();
			lights [1].gameObject.SetActive (true);
		}
		if (push1.press == true && playAnim1 == false && sequence == false) {
			
			animation.Play ("1-1");
			playAnim1 = true;
			PlaySound ();
			lights [0].gameObject.SetActive (true);
		}
		if (push2.press == true && playAnim2 == false && sequence == false) {
			
			animation.Play ("1-2");
			playAnim2 = true;
			PlaySound ();
			lights [5].gameObject.SetActive (true);
		}
		if (pushMain.press == true && playAnimPiston == false && sequence == false) {
			if (GetComponent <PuzzleElementController> () != null) {
				GetComponent <PuzzleElementController> ().SolvePuzzle ();
			}
			animation.Play ("mainPiston");
			playAnimPiston = true;
			sequence = true;
			asrc.PlayOneShot (centerdown);
			// Both Invokes are queued now, so centerslide sounds one and three seconds after
			// centerdown.
			Invoke ("CenterSlide", 1);
			Invoke ("CenterSlide", 3f);
		}



	}

	private void PlaySound ()
	{

		asrc.PlayOneShot (centerdown);
		Invoke ("StoneDown", 1);
		Invoke ("StoneDown", 4f);
	}

	private void StoneDown ()
	{
		asrc.PlayOneShot (stonedown);
	}

	private void CenterSlide ()
	{
		asrc.PlayOneShot (centerslide);
	}

}
