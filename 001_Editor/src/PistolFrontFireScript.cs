/*
 * Drives a two-stage scripted animation of this object and a camera rig from Update. A left click
 * that hits this object's collider while
 * SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck is 26 plays the attached audio
 * and starts a chain of coroutines. Each coroutine lerps either this object or the camera to a
 * marker's local pose and then starts the next, and the chain ends by setting the orbit flags and
 * activating FrontFireGameObject. When FrontFireColliderScript.objectwhat is 12, a second chain
 * moves the camera and object again, then sets FrontFireDoneCheck, after which Update swaps this
 * object for FrontFirePermanent. Static guards keep each chain from starting a second time.
 */
using UnityEngine;
using System.Collections;

public class PistolFrontFireScript : MonoBehaviour 
{
		/// <summary>
		/// Camera rig object; Update ignores clicks while it is inactive and casts the ray through
		/// the Camera found on it or a child, and every coroutine moves its local position.
		/// </summary>
		public GameObject cam;
		/// <summary>
		/// Set to 1 when the click chain starts and never reset in this class; being static it is
		/// shared by every instance, so the click chain starts at most once across all of them.
		/// </summary>
		private static int coroutineCheck = 0;
		/// <summary>
		/// Guard for the second chain; TransitionOfPipesPosition7 sets it before its first yield,
		/// so the every-frame check in Update starts that chain only once.
		/// </summary>
		private static int coroutineCheck1 = 0;
		/// <summary>
		/// Marker objects used as lerp targets: the object visits One, Two and Three in the click
		/// chain and Five and Six in the second chain, and the camera-named markers are camera
		/// targets.
		/// </summary>
		public GameObject FrontFirePositionOne, FrontFirePositionTwo, FrontFirePositionThree, FrontFirePositionFive, FrontFirePositionSix, cameraPositionPipePistol, cameraPositionPipePistol1, upperFrontPositionCamera;
		public GameObject FrontFirePermanent;
		/// <summary>
		/// Public static completion flag raised by the last coroutine of the second chain; Update
		/// watches it to hand over to FrontFirePermanent.
		/// </summary>
		public static int FrontFireDoneCheck = 0;
		public GameObject FrontFireGameObject;
	public GameObject cameraUpperPositionAfterOrbit;

	/// <summary>
	/// Final step of the second chain: it lerps the camera's local position and rotation to
	/// upperFrontPositionCamera without LookAt, so the camera ends in that marker's exact
	/// orientation, then raises FrontFireDoneCheck.
	/// </summary>
	IEnumerator TransitionOfPipesPosition12()
	{
		float t = 0.0f;
		Vector3 startingPos;
		Quaternion startingRotation;
		// The start pose is read once before the loop, so each frame lerps from a fixed origin and
		// the motion is linear in t.
		startingPos = cam.transform.localPosition;
		startingRotation = cam.transform.localRotation;

		while (t < 1.0f) 
		{
			// The speed factor is timeScale/(1/0.4), which is 0.4 per second at a timeScale of 1,
			// a 2.5-second move. Lerp clamps t at 1, so an overshoot such as 0.99 + 0.02 still
			// lands exactly on the target.
			t += Time.deltaTime * (Time.timeScale/(1.0f/0.4f));
			cam.transform.localPosition = Vector3.Lerp (startingPos, upperFrontPositionCamera.transform.localPosition, t);
			cam.transform.localRotation = Quaternion.Lerp (startingRotation, upperFrontPositionCamera.transform.localRotation, t);
			yield return 0;
		}
		
		FrontFireDoneCheck = 1;
	}

	/// <summary>
	/// Moves the camera to cameraPositionPipePistol1 over 2 seconds (factor 1/(1/0.5) = 0.5 per
	/// second), re-aiming at this object each frame, then starts TransitionOfPipesPosition12.
	/// </summary>
	IEnumerator TransitionOfPipesPosition11()
	{
		float t = 0.0f;
		Vector3 startingPos;
		startingPos = cam.transform.localPosition;
		while (t < 1.0f) 
		{
			t += Time.deltaTime * (Time.timeScale/(1.0f/0.5f));
			cam.transform.localPosition = Vector3.Lerp (startingPos, cameraPositionPipePistol1.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfPipesPosition12 ());
	}

	/// <summary>
	/// Camera move to cameraPositionPipePistol at the same 2-second pace; the log appears only in
	/// development builds.
	/// </summary>
	IEnumerator TransitionOfPipesPosition10()
	{
		if (Debug.isDebugBuild)
			Debug.Log ("Here!");
		float t = 0.0f;
		Vector3 startingPos;
		startingPos = cam.transform.localPosition;
		while (t < 1.0f) 
		{
			t += Time.deltaTime * (Time.timeScale/(1.0f/0.5f));
			cam.transform.localPosition = Vector3.Lerp (startingPos, cameraPositionPipePistol.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfPipesPosition11 ());
	}
	
	/// <summary>
	/// Moves this object to FrontFirePositionSix over 1 second while the camera only turns to
	/// follow it.
	/// </summary>
	IEnumerator TransitionOfPipesPosition9()
	{
		float t = 0.0f;
		Vector3 startingPos;
		Quaternion startingRotation;
		startingPos = transform.localPosition;
		startingRotation = transform.localRotation;

		while (t < 1.0f) 
		{
			t += Time.deltaTime * (Time.timeScale/(1.0f/1.0f));
			transform.localPosition = Vector3.Lerp (startingPos, FrontFirePositionSix.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp (startingRotation, FrontFirePositionSix.transform.localRotation, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfPipesPosition10 ());
	}
	
	/// <summary>
	/// First object move of the second chain, to FrontFirePositionFive over 1 second.
	/// </summary>
	IEnumerator TransitionOfPipesPosition8()
	{
		float t = 0.0f;
		Vector3 startingPos;
		Quaternion startingRotation;
		startingPos = transform.localPosition;
		startingRotation = transform.localRotation;

		while (t < 1.0f) 
		{
			t += Time.deltaTime * (Time.timeScale/(1.0f/1.0f));
			transform.localPosition = Vector3.Lerp (startingPos, FrontFirePositionFive.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp (startingRotation, FrontFirePositionFive.transform.localRotation, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfPipesPosition9 ());
	}
	
	/// <summary>
	/// Entry of the second chain, started from Update. It sets OrbitState to 0 and raises
	/// coroutineCheck1 before its first yield, so the guard is already set when StartCoroutine
	/// returns to Update.
	/// </summary>
	IEnumerator TransitionOfPipesPosition7()
	{
		OrbitAroundTheHandleSecretaryCamera.OrbitState = 0;
		coroutineCheck1 = 1;
		float t = 0.0f;
		Vector3 startingPos;
		startingPos = cam.transform.localPosition;
		while (t < 1.0f) 
		{
			t += Time.deltaTime * (Time.timeScale/(1.0f/0.5f));
			cam.transform.localPosition = Vector3.Lerp (startingPos, cameraUpperPositionAfterOrbit.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfPipesPosition8 ());
	}

	/// <summary>
	/// Last step of the click chain: after the camera reaches cameraPositionPipePistol1, it sets
	/// OrbitState and internalcheck to 1 and activates FrontFireGameObject. No further coroutine is
	/// started here.
	/// </summary>
	IEnumerator TransitionOfFrontFirePosition5()
	{
		float t = 0.0f;
		Vector3 startingPos;
		startingPos = cam.transform.localPosition;
		while (t < 1.0f) 
		{
			t += Time.deltaTime * (Time.timeScale/(1.0f/0.5f));
			cam.transform.localPosition = Vector3.Lerp (startingPos, cameraPositionPipePistol1.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		OrbitAroundTheHandleSecretaryCamera.OrbitState = 1;
		OrbitAroundTheHandleSecretaryCamera.internalcheck = 1;
		FrontFireGameObject.SetActive (true);
	}

	/// <summary>
	/// Camera moves to cameraPositionPipePistol over 2 seconds while this object stays at
	/// FrontFirePositionThree.
	/// </summary>
	IEnumerator TransitionOfFrontFirePosition4()
	{
		float t = 0.0f;
		Vector3 startingPos;
		startingPos = cam.transform.localPosition;
		while (t < 1.0f) 
		{
			t += Time.deltaTime * (Time.timeScale/(1.0f/0.5f));
			cam.transform.localPosition = Vector3.Lerp (startingPos, cameraPositionPipePistol.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfFrontFirePosition5 ());
	}

	/// <summary>
	/// Object moves to FrontFirePositionThree over 1 second, with the camera only turning to
	/// follow.
	/// </summary>
	IEnumerator TransitionOfFrontFirePosition3()
	{
		float t = 0.0f;
		Vector3 startingPos;
		Quaternion startingRotation;
		startingPos = transform.localPosition;
		startingRotation = transform.localRotation;
		while (t < 1.0f) 
		{
			t += Time.deltaTime * (Time.timeScale/(1.0f/1.0f));
			transform.localPosition = Vector3.Lerp (startingPos, FrontFirePositionThree.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp (startingRotation, FrontFirePositionThree.transform.localRotation, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfFrontFirePosition4 ());
	}

	/// <summary>
	/// Moves the object to FrontFirePositionTwo over 2 seconds while pulling the camera toward the
	/// object.
	/// </summary>
	IEnumerator TransitionOfFrontFirePosition2()
	{
		float t = 0.0f;
		Vector3 startingPos;
		Vector3 startingPosCam;
		Quaternion startingRotation;
		startingPos = transform.localPosition;
		startingPosCam = cam.transform.localPosition;
		startingRotation = transform.localRotation;
		while (t < 1.0f) 
		{
			t += Time.deltaTime * (Time.timeScale/(1.0f/0.5f));
			transform.localPosition = Vector3.Lerp (startingPos, FrontFirePositionTwo.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp (startingRotation, FrontFirePositionTwo.transform.localRotation, t);
			// The target is the object's current local position and the fraction is t/1.5. At t =
			// 1 the camera therefore sits two thirds of the way from its start to
			// FrontFirePositionTwo; a start of 0 and a target of 3 on one axis gives 2.
			cam.transform.localPosition = Vector3.Lerp(startingPosCam, transform.localPosition, t/1.5f);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfFrontFirePosition3 ());
	}

	/// <summary>
	/// Click-chain entry: it raises coroutineCheck first, so later clicks are ignored, then moves
	/// the object to FrontFirePositionOne over 1 second.
	/// </summary>
	IEnumerator TransitionOfFrontFirePosition1()
	{
		coroutineCheck = 1;
		float t = 0.0f;
		Vector3 startingPos;
		Quaternion startingRotation;
		startingPos = transform.localPosition;
		startingRotation = transform.localRotation;
		while (t < 1.0f) {
			t += Time.deltaTime * (Time.timeScale/(1.0f/1.0f));
			transform.localPosition = Vector3.Lerp (startingPos, FrontFirePositionOne.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp (startingRotation, FrontFirePositionOne.transform.localRotation, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfFrontFirePosition2 ());
	}

	/// <summary>
	/// The click test and the objectwhat test are independent, so the second chain starts whenever
	/// FrontFireColliderScript.objectwhat is 12 and its guard is clear.
	/// </summary>
	void Update()
	{
		if (Input.GetMouseButtonDown(0)) 
		{
			if(cam.activeSelf)
			{
				Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay (Input.mousePosition);
				RaycastHit hit;
				// collider.Raycast tests only this object's own collider, up to 100 units, so
				// other colliders in front do not block the hit.
				if (collider.Raycast (ray, out hit, 100.0F)) 
				{
					// Requires the external step counter to be exactly 26 and the click chain not
					// yet started.
					if(hit.collider.gameObject == gameObject && SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck == 26 && coroutineCheck == 0)
					{
						if (Debug.isDebugBuild)
							Debug.Log("Hi!");
						audio.Play();
						StartCoroutine(TransitionOfFrontFirePosition1());
					}
				}
			}
		}

		if(FrontFireColliderScript.objectwhat == 12 && coroutineCheck1 == 0)
		{
			StartCoroutine(TransitionOfPipesPosition7());
		}

		// Deactivating this object stops its running coroutines and its Update; FrontFireDoneCheck
		// stays 1 because it is static.
		if(FrontFireDoneCheck == 1)
		{
			FrontFirePermanent.SetActive(true);
			gameObject.SetActive(false);
		}
	}
}
