/*
 * Watches the local yaw and roll until both are within range degrees of y_rot and z_rot, then runs
 * a one-time solve sequence. The coroutine notifies the puzzle controller, stops RotateTelescope,
 * raises the camera depth and snaps to the target angles. It then plays the zoom sound while a
 * TweenPosition runs, restores position, rotation and depth, disables the select collider, fires
 * the back button's click handlers and disables itself.
 */
using UnityEngine;
using System.Collections;

public class TelescopeSolverScript : MonoBehaviour
{
	public float y_rot,z_rot,range;

	public AudioSource zoomin_sound;
	public  Camera telescopeCamera;
	public BoxCollider selectCollider;
	public UIEventTrigger backButton;

	public bool isSolved;
	private float originalDepth;

	// Use this for initialization
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
		float y_offset = Mathf.Abs(transform.localEulerAngles.y - y_rot);
		float z_offset = Mathf.Abs(transform.localEulerAngles.z - z_rot);
		if (y_offset > 360.0f) {
			y_offset -= 360.0f;
		}
		if (z_offset > 360.0f) {
			z_offset -= 360.0f;
		}
		if(!isSolved && y_offset < range && z_offset < range)	{
			isSolved = true;
			StartCoroutine(SolvePuzzle());
		}
	}
	private IEnumerator SolvePuzzle() {
		PuzzleElementController controller = GetComponent<PuzzleElementController>();
		if (controller != null) {
			controller.SolvePuzzle();
		}
		// Yields one frame between notifying the controller and taking over the transform.
		yield return null;
		RotateTelescope rotateScript = GetComponent<RotateTelescope>();
		if (rotateScript != null) {
			rotateScript.enabled = false;
		}
		
		if (telescopeCamera != null) {
			originalDepth = telescopeCamera.depth;
			// Depth 30 draws this camera over cameras of lower depth until the stored value is
			// restored.
			telescopeCamera.depth = 30;
		}
		transform.localEulerAngles = new Vector3(0, y_rot, z_rot);
		
		yield return new WaitForSeconds(0.5f);
		if (zoomin_sound != null) {
			zoomin_sound.Play();
		}
		TweenPosition tween = GetComponent<TweenPosition>();
		if (tween != null) {
			tween.enabled=true;
		}
		if(Debug.isDebugBuild) {
			Debug.Log(" zoomin_sound.clip.length " + zoomin_sound.clip.length);
		}
		// Waits exactly the clip length, so the tween runs for as long as the zoom sound lasts.
		yield return new WaitForSeconds(zoomin_sound.clip.length);
		
		if (tween != null) {
			transform.localPosition = tween.from;
			transform.localEulerAngles = Vector3.zero;
		}
		
		if (telescopeCamera != null) {
			telescopeCamera.depth = originalDepth;
		}
		
		if (selectCollider != null) {
			selectCollider.enabled = false;
		}
		if (backButton != null) {
			// Runs the back button's onClick delegates directly, as a press on it would.
			EventDelegate.Execute(backButton.onClick);
			if(Debug.isDebugBuild) {
				Debug.Log("BackButton Clicked");
			}
		}

        // In the Tunnel scene the telescope camera is left active.
        if (Application.loadedLevelName != "Tunnel")
		{
			telescopeCamera.gameObject.SetActive(false);
		}
		this.enabled = false;
	}
}
