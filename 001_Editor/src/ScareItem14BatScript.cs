/*
 * Ends the bat scare of the keyhole sequence. A shared static holds an event value, and when
 * Update sees 20 it turns off the keyhole camera, its listener, the bat animators and the girl. It
 * then clears the scare-door flag, enables the door-pounding animator, sets the value to 21 and
 * deactivates itself. Enabling the object plays the bat sound and, half a second later, the
 * scream.
 */
using UnityEngine;
using System.Collections;

public class ScareItem14BatScript : MonoBehaviour {

	Animator batAnimator;

	public Animation batAnimation;

	public Camera PeekingThroughKeyholeCamera;

	public GameObject FPlayer;

	public GameObject GirlCharacter;

	public AudioListener KeyholeCameraAudioListener;

	public Animator DoorPoundingAnimator;

	public GameObject BatSound;

	public GameObject screamSound;

	public static float scareItem14BatEventVariable = 0;

	// Use this for initialization
	void Start () {

		batAnimator = this.gameObject.GetComponentInChildren<Animator> ();
	
	}
	
	// Update is called once per frame
	void Update () {
		if (scareItem14BatEventVariable == 20.0f) {

			PeekingThroughKeyholeCamera.enabled = false;

			FirstPersonView.scaredoorsequence = false;

			batAnimator.enabled = false;

			batAnimation.enabled = false;

			GirlCharacter.SetActive (false);

			KeyholeCameraAudioListener.enabled = false;

			DoorPoundingAnimator.enabled = true;

			// Moving the value past 20 stops the shutdown from running again if the object is
			// enabled later.
			scareItem14BatEventVariable = 21;

			this.gameObject.SetActive (false);

		}
	
	}

	/// <summary>
	/// Stores the value that Update compares against 20; it is private, so it can only be reached
	/// by name, for example through an animation event.
	/// </summary>
	void ScareItem14BatDamageEventFunction(float a)
	{
		scareItem14BatEventVariable = a;
	}

	void OnEnable()
	{
		StartCoroutine (playSound ());
	}

	IEnumerator playSound()
	{
		if (BatSound != null) {
			BatSound.SetActive (true);
		}
		yield return new WaitForSeconds (0.5f);
		if (screamSound != null) {
			screamSound.SetActive (true);
		}
	}
}
