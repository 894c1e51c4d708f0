/*
 * Runs the camera animation of the keyhole scare and hands off to the keyhole camera. When the
 * girl script's shared value reaches 24, Update enables the child animator and moves the value to
 * 25 so this fires once. The event method stops that animator, enables the keyhole camera and its
 * listener, shows GrayItem1, and disables the child camera and listener.
 */
using UnityEngine;

public class ScareItem14CameraEventController : MonoBehaviour {

	public Camera ScareItemKeyHoleCamera;

	public AudioListener ScareItemKeyHoleCameraAudioListener;

	public GameObject GrayItem1;

	public static float stateCamera = 0;
	
	// Update is called once per frame
	void Update () {
		if (GirlCharacterScaryItem14Script.GirlCharacterScaryItem14EventValue == 24.0f) {
			this.gameObject.GetComponentInChildren<Animator> ().enabled = true;
			GirlCharacterScaryItem14Script.GirlCharacterScaryItem14EventValue = 25;
		}
	}

	void MainCameraAnimationFirstEvent(float a)
	{
		stateCamera = a;
		GetComponentInChildren<Animator> ().enabled = false;
		ScareItemKeyHoleCamera.enabled = true;
		ScareItemKeyHoleCameraAudioListener.enabled = true;
		GrayItem1.SetActive (true);
		GetComponentInChildren<Camera> ().fieldOfView = 60f;
		GetComponentInChildren<AudioListener> ().enabled = false;
		GetComponentInChildren<Camera> ().enabled = false;
	}
}
