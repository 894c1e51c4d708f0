/*
 * Animates a clickable lower inner-wood part and the camera through two stages, each a chain of
 * coroutines in which every step lerps over a time-based t and then starts the next step. A left
 * click on the part is accepted only when two other scripts' static values match and the first
 * chain has not run yet. That chain moves the part through three poses, then moves the camera to
 * two viewpoints and shows innerWoodGameObject. Update then polls
 * InnerWoodSmallColliderScript.objectwhat; when it is 6, Update starts the second chain, which
 * moves the camera and the part again and ends by setting LowerInnerWoodDoneCheck. Update reacts
 * to that flag by swapping this object for LowerInnerWoodPermanent.
 */
using UnityEngine;
using System.Collections;

public class PistolLowerInnerWoodScript : MonoBehaviour {
	
	public GameObject cam;

	/// <summary>
	/// Static, so every instance of this class shares it; it is set to 1 when the click chain
	/// starts and is never reset here, so that chain runs at most once.
	/// </summary>
	private static int coroutineCheck = 0;
	/// <summary>
	/// Shared guard for the second chain; Update starts that chain only while this is 0.
	/// </summary>
	private static int coroutineCheck1 = 0;

	/// <summary>
	/// Markers whose local position and rotation are copied as the part's targets, so they line up
	/// in the world only when each marker shares the part's parent.
	/// </summary>
	public GameObject LowerInnerWoodPositionOne;
	public GameObject LowerInnerWoodPositionTwo;
	public GameObject LowerInnerWoodPositionThree;
	public GameObject LowerInnerWoodPositionFive;
	public GameObject LowerInnerWoodPositionSix;

	/// <summary>
	/// Camera viewpoint markers; only their local values are used as targets for cam.
	/// </summary>
	public GameObject cameraPositionPipePistol;
	public GameObject cameraPositionPipePistol1;
	public GameObject upperFrontPositionCamera;

	public GameObject LowerInnerWoodPermanent;
	/// <summary>
	/// Set to 1 by the last step of the second chain; Update checks it every frame.
	/// </summary>
	public static int LowerInnerWoodDoneCheck;



	public GameObject cameraUpperPositionAfterOrbit;
	public GameObject innerWoodGameObject;
	
	
	/// <summary>
	/// Last step of the second chain: moves and rotates cam to upperFrontPositionCamera without
	/// LookAt, so the camera ends with the marker's rotation instead of facing the part.
	/// </summary>
	IEnumerator TransitionOfPipesPosition12()
	{
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		Quaternion startingRotation = cam.transform.localRotation;
		while(t < 1.0f)
		{
			// Time.deltaTime is already scaled, so multiplying by Time.timeScale makes speed
			// follow the square of the scale; at scale 1 and 60 fps each frame adds about 0.0067,
			// so the move takes about 150 frames, and at scale 0 t never advances.
			t += Time.deltaTime * (Time.timeScale/2.5f);
			cam.transform.localPosition = Vector3.Lerp(startingPos, upperFrontPositionCamera.transform.localPosition, t);
			cam.transform.localRotation = Quaternion.Lerp(startingRotation, upperFrontPositionCamera.transform.localRotation, t);
			yield return 0;
		}

		// Update sees this on its next frame and swaps in the permanent object.
		LowerInnerWoodDoneCheck=1;
		
		
	}
	
	/// <summary>
	/// Moves cam to cameraPositionPipePistol1 in about 2 s at scale 1, re-aiming at the part every
	/// frame, then starts the final camera move.
	/// </summary>
	IEnumerator TransitionOfPipesPosition11()
	{
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		while(t < 1.0f)
		{
			t += Time.deltaTime * (Time.timeScale/2f);
			cam.transform.localPosition = Vector3.Lerp(startingPos, cameraPositionPipePistol1.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		
		
		StartCoroutine(TransitionOfPipesPosition12());
		
		
	}
	
	/// <summary>
	/// Second-chain camera move to cameraPositionPipePistol; the log prints only in development
	/// builds.
	/// </summary>
	IEnumerator TransitionOfPipesPosition10()
	{
		if(Debug.isDebugBuild)
		{
			Debug.Log("Here!");
		}
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		while(t < 1.0f)
		{
			t += Time.deltaTime * (Time.timeScale/2f);
			cam.transform.localPosition = Vector3.Lerp(startingPos, cameraPositionPipePistol.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		
		
		StartCoroutine(TransitionOfPipesPosition11());
		
		
	}
	
	/// <summary>
	/// Moves the part to LowerInnerWoodPositionSix over about 2 s while the camera keeps facing it.
	/// </summary>
	IEnumerator TransitionOfPipesPosition9()
	{
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		while(t < 1.0f)
		{
			t += Time.deltaTime * (Time.timeScale/2f);
			// Lerp clamps t to 1, so the overshoot on the last frame lands exactly on the marker's
			// pose.
			transform.localPosition = Vector3.Lerp(startingPos, LowerInnerWoodPositionSix.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, LowerInnerWoodPositionSix.transform.localRotation, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		
		
		StartCoroutine(TransitionOfPipesPosition10());
		
		
	}
	
	/// <summary>
	/// Moves the part to LowerInnerWoodPositionFive, starting from the pose where the first chain
	/// left it.
	/// </summary>
	IEnumerator TransitionOfPipesPosition8()
	{
		
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		while(t < 1.0f)
		{
			t += Time.deltaTime * (Time.timeScale/2f);
			transform.localPosition = Vector3.Lerp(startingPos, LowerInnerWoodPositionFive.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, LowerInnerWoodPositionFive.transform.localRotation, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		
		
		StartCoroutine(TransitionOfPipesPosition9());
		
		
	}
	
	/// <summary>
	/// Entry of the second chain, started from Update.
	/// </summary>
	IEnumerator TransitionOfPipesPosition7()
	{
		// Resets the static that TransitionOfLowerInnerWoodPosition5 set to 1.
		OrbitAroundTheHandleSecretaryCamera.OrbitState=0;
		// StartCoroutine runs this body at once up to the first yield, so the flag is set before
		// Update returns and the next frame does not start a second copy.
		coroutineCheck1 = 1;
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		while(t < 1.0f)
		{
			t += Time.deltaTime * (Time.timeScale/2f);
			cam.transform.localPosition = Vector3.Lerp(startingPos, cameraUpperPositionAfterOrbit.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine(TransitionOfPipesPosition8());
		
		
	}
	
	/// <summary>
	/// End of the first chain: moves cam to cameraPositionPipePistol1, then sets both
	/// OrbitAroundTheHandleSecretaryCamera statics to 1 and shows innerWoodGameObject; no further
	/// step is started from here.
	/// </summary>
	IEnumerator TransitionOfLowerInnerWoodPosition5()
	{
		
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		while(t < 1.0f)
		{
			t += Time.deltaTime * (Time.timeScale/2f);
			cam.transform.localPosition = Vector3.Lerp(startingPos, cameraPositionPipePistol1.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		
		OrbitAroundTheHandleSecretaryCamera.OrbitState=1;
		OrbitAroundTheHandleSecretaryCamera.internalcheck = 1;
		
		innerWoodGameObject.SetActive(true);
		
		
	}
	
	/// <summary>
	/// Moves only the camera; the part stays at LowerInnerWoodPositionThree.
	/// </summary>
	IEnumerator TransitionOfLowerInnerWoodPosition4()
	{
		
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		while(t < 1.0f)
		{
			t += Time.deltaTime * (Time.timeScale/2f);
			cam.transform.localPosition = Vector3.Lerp(startingPos, cameraPositionPipePistol.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		
		StartCoroutine(TransitionOfLowerInnerWoodPosition5());
		
		
	}
	
	
	/// <summary>
	/// Third part pose; the camera stays where the previous step left it and only turns to follow.
	/// </summary>
	IEnumerator TransitionOfLowerInnerWoodPosition3()
	{
		
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		while(t < 1.0f)
		{
			t += Time.deltaTime * (Time.timeScale/2f);
			transform.localPosition = Vector3.Lerp(startingPos, LowerInnerWoodPositionThree.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, LowerInnerWoodPositionThree.transform.localRotation, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		
		
		StartCoroutine(TransitionOfLowerInnerWoodPosition4());
		
		
	}
	
	
	IEnumerator TransitionOfLowerInnerWoodPosition2()
	{
		
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Vector3 startingPosCam = cam.transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		while(t < 1.0f)
		{
			t += Time.deltaTime * (Time.timeScale/2f);
			transform.localPosition = Vector3.Lerp(startingPos, LowerInnerWoodPositionTwo.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, LowerInnerWoodPositionTwo.transform.localRotation, t);
			// The camera chases the part's current position with t/1.5, so when t reaches 1 it is
			// two thirds of the way: a camera starting at 0 and a part ending at 3 leave the
			// camera at 2.
			cam.transform.localPosition = Vector3.Lerp(startingPosCam,transform.localPosition,t/1.5f);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		
		
		StartCoroutine(TransitionOfLowerInnerWoodPosition3());
		
		
	}
	
	/// <summary>
	/// First step, run by a click: moves the part to LowerInnerWoodPositionOne in about 1 s at
	/// scale 1.
	/// </summary>
	IEnumerator TransitionOfLowerInnerWoodPosition1()
	{
		// Set before the first frame so that later clicks fail the coroutineCheck==0 test even
		// while the chain is still running.
		coroutineCheck = 1;
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		while(t < 1.0f)
		{
			t += Time.deltaTime * (Time.timeScale/1f);
			transform.localPosition = Vector3.Lerp(startingPos, LowerInnerWoodPositionOne.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, LowerInnerWoodPositionOne.transform.localRotation, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		
		
		StartCoroutine(TransitionOfLowerInnerWoodPosition2());
		
		
	}
	
	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			if(cam.activeSelf)
			{
				
				// Uses the first Camera found on cam or its children to turn the mouse position
				// into a ray.
				Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
				
				RaycastHit hit;
				// Collider.Raycast tests only this object's own collider, so other objects in
				// front do not block the click; the ray reaches 100 units.
				if(GetComponent<Collider>().Raycast(ray, out hit,100.0F))
				{
					if(hit.collider.gameObject==gameObject)
					{
						//set audio thing
						if(AnimatorControllerEventHandler.upperRightDrawerC1==15.0f && SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck == 14 && coroutineCheck==0)
						{
							// Reached only when both external stage values match and the click
							// chain has not begun.
							GetComponent<AudioSource>().Play();
							StartCoroutine(TransitionOfLowerInnerWoodPosition1());
						}
					}
				}
			}
			else
			{
				if(Debug.isDebugBuild)
				{
					Debug.Log("Camera is disabled!");
				}
			}
		}

		// Polled every frame instead of being triggered by an event; coroutineCheck1 limits it to
		// one start.
		if(InnerWoodSmallColliderScript.objectwhat==6 && coroutineCheck1==0)
		{
			StartCoroutine(TransitionOfPipesPosition7());	
		}

		// Because the flag is static, any instance that sees it swaps itself out; deactivating the
		// object also stops its coroutines and its Update.
		if(LowerInnerWoodDoneCheck==1)
		{
			LowerInnerWoodPermanent.SetActive(true);
			gameObject.SetActive(false);
		}
		
	}
}
