/*
 * Raises a button and starts a camera sequence once the button reaches its angle with the light
 * connected. A click during LightCollider contact starts the lift and plays the slide sound now
 * and again 3.5 s later. When the rounded angle equals limit during contact, lightC is raised once
 * and the camera path and animCam are enabled. The path's end shows the effect, and 3 s later
 * hides both and the back button.
 */
using UnityEngine;

public class sideUP : MonoBehaviour {

	public GameObject button;
	public float limit;
	public float currentAngle;

	public bool up;

	public LightCollider collide;
	public bool lightC;

	public AudioClip slidesound;

	public GameObject effect;
	public GameObject puzzle_c_effect;
	public CameraPathAnimator cpa;
	public Camera animCam;

	private bool isTriggered;
	// Use this for initialization
	void Start () {
		isTriggered = false;
	}
	
	// Update is called once per frame
	void Update () {

		currentAngle = button.transform.localEulerAngles.x;

		if (up) {
				// The button turns at 10 degrees per second. Because the check comes before the
				// step, the angle can pass limit by up to one frame's step.
				if (button.transform.localEulerAngles.x <= limit) {
						button.transform.Rotate (Time.deltaTime * 10F, 0, 0);
						}
				}

		// isTriggered makes this fire only once. Equality after rounding needs a frame's angle
		// within 0.5 of a whole-number limit; for example, limit 30 matches 29.6 but not 29.4.
		if (Mathf.Round(currentAngle) == limit && collide.isCollide && !isTriggered) {
			lightC = true;
			isTriggered = true;

			cpa.AnimationFinishedEvent += new CameraPathAnimator.AnimationFinishedEventHandler(cpa_AnimationFinishedEvent);
			cpa.gameObject.SetActive(true);
			animCam.gameObject.SetActive(true);

				}
	}

	public void OnMouseDown(){
		if (collide.isCollide) {
			// The !up guard keeps repeat clicks from replaying the sounds and the effect.
			if(!up)
			{
				audio.PlayOneShot (slidesound);
				Invoke("PlaySound",3.5f);
				effect.SetActive(true);
			}
			up = true;
				}
	}

	void PlaySound(){
		audio.PlayOneShot (slidesound);
	}

	public void cpa_AnimationFinishedEvent()
	{
		cpa.AnimationFinishedEvent -= new CameraPathAnimator.AnimationFinishedEventHandler(cpa_AnimationFinishedEvent);
		
		puzzle_c_effect.SetActive(true);
		
		Invoke("HideBackButton", 3f);
			
	}

	public void HideBackButton()
	{
		cpa.gameObject.SetActive(false);
		animCam.gameObject.SetActive(false);

		if (Debug.isDebugBuild)
		{
			Debug.Log(gameObject + " cpa_AnimationFinishedEvent");
		}
		
		if (ExteriorSceneUIManager.GetInstance() != null)
		{
			ExteriorSceneUIManager.GetInstance().HideBackButton();
		}
	}
}
