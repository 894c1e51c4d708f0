/*
 * Makes a bird react when it is clicked. Update raycasts from bird_cam at each left click and
 * starts the reaction only if the hit collider belongs to birdAnimator's object. TouchBird_Co
 * speeds up the animation, plays its sound, and dips and tilts the bird. After one second it
 * restores the pose and speed. isTouchEnable is cleared before the coroutine starts and set again
 * only at its end, so clicks during a reaction are ignored.
 */
using UnityEngine;
using System.Collections;

public class BirdTouchController : MonoBehaviour
{
	public Animator birdAnimator;
	public Camera bird_cam;

	/// <summary>
	/// Set true in Start; cleared for the whole of one reaction.
	/// </summary>
	private bool isTouchEnable;
	
	// Use this for initialization
	void Start () {
		isTouchEnable = true;
	}
	
	// Update is called once per frame
	void Update () {
		if( Input.GetMouseButtonDown(0))
		{
			Ray touchRay = bird_cam.ScreenPointToRay(Input.mousePosition);
			RaycastHit hitInfo;
			if(Physics.Raycast(touchRay, out hitInfo))
			{
				// The hit must be the Animator's own object; a child collider does not match.
				if(hitInfo.collider.gameObject==birdAnimator.gameObject)
				{
					//just touched parrot
					if(isTouchEnable)
					{

						if(Debug.isDebugBuild) 
						{
							Debug.Log("Touched Parrot - isTouchEnable "+isTouchEnable);
						}
						
						isTouchEnable = false;
						TouchBird();
					}
				}
			}
		}
	}
	
	void TouchBird()
	{
		StartCoroutine(TouchBird_Co());
	}
	
	IEnumerator TouchBird_Co()
	{
		if(Debug.isDebugBuild) 
		{
			Debug.Log("Touched Parrot - Coroutine ");
		}
		
		birdAnimator.speed = 5f;
		AudioSource source  = birdAnimator.GetComponent<AudioSource>();
		// The sound is not restarted if it is still playing from an earlier touch.
		if(!source.isPlaying)
		{
			if(Debug.isDebugBuild) 
			{
				Debug.Log("Touched Parrot - Play Sound");
			}
			source.Play();
		}
		
		float start_y = birdAnimator.transform.localPosition.y;
		// Example: a local y of 1.5 gives a target of 1.3, reached in 0.3 s.
		float target_y = start_y-0.2f;
		iTween.MoveTo(birdAnimator.gameObject, iTween.Hash("y", target_y, "islocal", true , "time", 0.3f));
		iTween.RotateTo(birdAnimator.gameObject, iTween.Hash("x", -30,  "time", 0.3f));
		
		yield return new WaitForSeconds(1f);
		
		iTween.RotateTo(birdAnimator.gameObject, iTween.Hash("x", 0,  "time", 0.5f));
		// Pitch and height are also set directly, so the saved pose is restored at once.
		Vector3 rotation_euler =  birdAnimator.gameObject.transform.eulerAngles;
		rotation_euler.x = 0f;
		birdAnimator.gameObject.transform.eulerAngles = rotation_euler;
		Vector3 local_position = birdAnimator.transform.localPosition;
		local_position.y = start_y;
		birdAnimator.transform.localPosition = local_position;
			
		birdAnimator.speed = 1f;
		isTouchEnable = true;
	}
}
