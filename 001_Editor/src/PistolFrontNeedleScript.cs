/*
 * Runs a two-stage click-then-trigger animation for a needle object. A left click on this object's
 * collider while SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck is 8 plays the
 * audio and starts a chain that moves this object to NeedlePositionOne, Two and Three, then the
 * camera to two markers, and ends by setting the orbit flags and activating frontNeedleGameObject.
 * When FrontNeedleColliderScript.objectwhat is 3, a longer chain moves the camera through two
 * after-orbit markers and the object to NeedlePositionFive and Six. The camera then passes three
 * more markers and ends at secondPositionCamera, after which drawerThreeDoneCheck is set and
 * Update swaps this object for pistolFrontNeedlePermanent. Each step starts the next only after
 * its own loop ends.
 */
using UnityEngine;
using System.Collections;

public class PistolFrontNeedleScript : MonoBehaviour 
{
	
	/// <summary>
	/// Camera rig; a click while it is inactive only produces a debug log, and the ray uses the
	/// Camera found on it or a child.
	/// </summary>
	public GameObject cam;
	/// <summary>
	/// Static guard for the click chain, set at its start and never reset in this class, so the
	/// chain starts at most once across all instances.
	/// </summary>
	private static int coroutineCheck = 0;
	/// <summary>
	/// Lerp targets: the Needle markers give this object's local pose, the camera-named markers
	/// give camera local positions, and secondPositionCamera also supplies the final camera
	/// rotation.
	/// </summary>
	public GameObject NeedlePositionOne, NeedlePositionTwo, NeedlePositionThree, NeedlePositionFive, NeedlePositionSix, cameraPositionPipePistol, cameraPositionPipePistol1, cameraPositionPipePistolNEW, cameraPositionPipePistolNEWAfterOrbit, secondPositionCamera;
	public GameObject pistolFrontNeedlePermanent;
	/// <summary>
	/// Public static completion flag raised by TransitionOfPipesPosition12 and watched by Update.
	/// </summary>
	public static int drawerThreeDoneCheck = 0;
	/// <summary>
	/// Static guard for the second chain, raised by TransitionOfPipesPosition7 before its first
	/// yield.
	/// </summary>
	private static int coroutineCheck1 = 0;
	public GameObject cameraUpperPositionAfterOrbit;
	public GameObject frontNeedleGameObject;

	/// <summary>
	/// Final step: the camera lerps position and rotation to secondPositionCamera with no LookAt,
	/// so it ends exactly in that marker's pose, then drawerThreeDoneCheck is raised.
	/// </summary>
	IEnumerator TransitionOfPipesPosition12()
	{
		float t = 0.0f;
		Vector3 startingPos;
		Quaternion startingRotation;
		startingPos = cam.transform.localPosition;
		startingRotation = cam.transform.localRotation;
		while (t < 1.0f) 
		{
			// The factor timeScale/(1/0.4) is 0.4 per second, a 2.5-second move. Lerp clamps t at
			// 1, so the last frame lands on the target even if t overshoots, e.g. 0.99 + 0.02 =
			// 1.01.
			t += Time.deltaTime * (Time.timeScale/(1.0f/0.4f));
			cam.transform.localPosition = Vector3.Lerp (startingPos, secondPositionCamera.transform.localPosition, t);
			cam.transform.localRotation = Quaternion.Lerp (startingRotation, secondPositionCamera.transform.localRotation, t);
			yield return 0;
		}

		drawerThreeDoneCheck = 1;
	}

	/// <summary>
	/// Camera to cameraPositionPipePistol1 over 1.25 seconds (0.8 per second), aimed at this object
	/// each frame.
	/// </summary>
	IEnumerator TransitionOfPipesPosition11()
	{
		float t = 0.0f;
		Vector3 startingPos;
		startingPos = cam.transform.localPosition;
		while (t < 1.0f) 
		{
			t += Time.deltaTime * (Time.timeScale/(1.0f/0.8f));
			cam.transform.localPosition = Vector3.Lerp (startingPos, cameraPositionPipePistol1.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfPipesPosition12 ());
	}

	/// <summary>
	/// Short camera move to cameraPositionPipePistol: the factor timeScale/(1/2) is 2 per second,
	/// so t reaches 1 in half a second.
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
			t += Time.deltaTime * (Time.timeScale/(1.0f/2.0f));
			cam.transform.localPosition = Vector3.Lerp (startingPos, cameraPositionPipePistol.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfPipesPosition11 ());
	}

	/// <summary>
	/// Camera to cameraPositionPipePistolNEW; dividing by 1.5 gives 1/1.5 per second, a 1.5-second
	/// move.
	/// </summary>
	IEnumerator TransitionOfPipesPositionNEW()
	{
		if (Debug.isDebugBuild)
			Debug.Log ("Here!");
		float t = 0.0f;
		Vector3 startingPos;
		startingPos = cam.transform.localPosition;
		while (t < 1.0f) 
		{
			t += Time.deltaTime * (Time.timeScale/1.5f);
			cam.transform.localPosition = Vector3.Lerp (startingPos, cameraPositionPipePistolNEW.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfPipesPosition10 ());
	}

	/// <summary>
	/// Object to NeedlePositionSix over 1 second, with the camera only turning to follow.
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
			transform.localPosition = Vector3.Lerp (startingPos, NeedlePositionSix.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp (startingRotation, NeedlePositionSix.transform.localRotation, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfPipesPositionNEW ());
	}
	
	/// <summary>
	/// First object move of the second chain, to NeedlePositionFive over 1.5 seconds.
	/// </summary>
	IEnumerator TransitionOfPipesPosition8()
	{
		float t = 0.0f;
		Vector3 startingPos;
		Quaternion startingRotation;
		// The start pose is read once before the loop, so each frame lerps from a fixed origin and
		// the motion is linear in t.
		startingPos = transform.localPosition;
		startingRotation = transform.localRotation;
		
		while (t < 1.0f) 
		{
			t += Time.deltaTime * (Time.timeScale/1.5f);
			transform.localPosition = Vector3.Lerp (startingPos, NeedlePositionFive.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp (startingRotation, NeedlePositionFive.transform.localRotation, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfPipesPosition9 ());
	}

	/// <summary>
	/// Second camera move of the chain, to cameraUpperPositionAfterOrbit. It writes the same
	/// OrbitState and guard values as TransitionOfPipesPosition7.
	/// </summary>
	IEnumerator TransitionOfPipesPosition7Next()
	{
		OrbitAroundTheHandleSecretaryCamera.OrbitState = 0;
		coroutineCheck1 = 1;
		float t = 0.0f;
		Vector3 startingPos;
		startingPos = cam.transform.localPosition;
		while (t < 1.0f) 
		{
			t += Time.deltaTime * (Time.timeScale/1.5f);
			cam.transform.localPosition = Vector3.Lerp (startingPos, cameraUpperPositionAfterOrbit.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfPipesPosition8 ());
	}

	/// <summary>
	/// Entry of the second chain, started from Update. OrbitState is set to 0 and coroutineCheck1
	/// is raised before the first yield, so the check in Update cannot start the chain again on
	/// later frames.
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
			t += Time.deltaTime * (Time.timeScale/1.5f);
			cam.transform.localPosition = Vector3.Lerp (startingPos, cameraPositionPipePistolNEWAfterOrbit.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfPipesPosition7Next ());
	}
	
	/// <summary>
	/// End of the click chain: after a 1.5-second camera move it sets OrbitState and internalcheck
	/// to 1 and activates frontNeedleGameObject, starting no further coroutine.
	/// </summary>
	IEnumerator TransitionOfNeedlePosition5()
	{
		float t = 0.0f;
		Vector3 startingPos;
		startingPos = cam.transform.localPosition;
		while (t < 1.0f) 
		{
			t += Time.deltaTime * (Time.timeScale/1.5f);
			cam.transform.localPosition = Vector3.Lerp (startingPos, cameraPositionPipePistol1.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		OrbitAroundTheHandleSecretaryCamera.OrbitState = 1;
		OrbitAroundTheHandleSecretaryCamera.internalcheck = 1;
		frontNeedleGameObject.SetActive (true);
	}
	
	/// <summary>
	/// Camera to cameraPositionPipePistol over 1.5 seconds while the object rests at
	/// NeedlePositionThree.
	/// </summary>
	IEnumerator TransitionOfNeedlePosition4()
	{
		float t = 0.0f;
		Vector3 startingPos;
		startingPos = cam.transform.localPosition;
		while (t < 1.0f) 
		{
			t += Time.deltaTime * (Time.timeScale/1.5f);
			cam.transform.localPosition = Vector3.Lerp (startingPos, cameraPositionPipePistol.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfNeedlePosition5 ());
	}
	
	/// <summary>
	/// Object to NeedlePositionThree over 1.5 seconds.
	/// </summary>
	IEnumerator TransitionOfNeedlePosition3()
	{
		float t = 0.0f;
		Vector3 startingPos;
		Quaternion startingRotation;
		startingPos = transform.localPosition;
		startingRotation = transform.localRotation;
		while (t < 1.0f) 
		{
			t += Time.deltaTime * (Time.timeScale/1.5f);
			transform.localPosition = Vector3.Lerp (startingPos, NeedlePositionThree.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp (startingRotation, NeedlePositionThree.transform.localRotation, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfNeedlePosition4 ());
	}
	
	/// <summary>
	/// Object to NeedlePositionTwo over 1 second while the camera is pulled toward it.
	/// </summary>
	IEnumerator TransitionOfNeedlePosition2()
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
			t += Time.deltaTime * (Time.timeScale/(1.0f/1.0f));
			transform.localPosition = Vector3.Lerp (startingPos, NeedlePositionTwo.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp (startingRotation, NeedlePositionTwo.transform.localRotation, t);
			// With fraction t/2 and the object's current position as target, the camera ends
			// halfway between its start and NeedlePositionTwo; a start of 0 and a target of 4 on
			// one axis gives 2.
			cam.transform.localPosition = Vector3.Lerp(startingPosCam, transform.localPosition, t/2.0f);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfNeedlePosition3 ());
	}

	/// <summary>
	/// Click-chain entry: it raises coroutineCheck before moving, so a second click during the move
	/// is ignored, then moves the object to NeedlePositionOne in 1 second.
	/// </summary>
	IEnumerator TransitionOfNeedlePosition1()
	{
		coroutineCheck = 1;
		float t = 0.0f;
		Vector3 startingPos;
		Quaternion startingRotation;
		startingPos = transform.localPosition;
		startingRotation = transform.localRotation;
		while (t < 1.0f) 
		{
			t += Time.deltaTime * (Time.timeScale/(1.0f/1.0f));
			transform.localPosition = Vector3.Lerp (startingPos, NeedlePositionOne.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp (startingRotation, NeedlePositionOne.transform.localRotation, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfNeedlePosition2 ());
	}

	/// <summary>
	/// The click test and the FrontNeedleColliderScript.objectwhat test are independent, so the
	/// second chain is gated only by that value and its own guard.
	/// </summary>
	void Update()
	{
		if (Input.GetMouseButtonDown (0)) 
		{
			if(cam.activeSelf)
			{
				Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay (Input.mousePosition);
				RaycastHit hit;
				// Only this object's own collider is tested, within 100 units, so colliders in
				// front do not block it.
				if (collider.Raycast (ray, out hit, 100.0F)) 
				{
					// Requires the external step counter to be exactly 8 and the click chain not
					// yet started.
					if(hit.collider.gameObject == gameObject && SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck == 8 && coroutineCheck == 0)
					{
						audio.Play();
						StartCoroutine(TransitionOfNeedlePosition1());
					}
				}
			}
			else if (Debug.isDebugBuild)
				Debug.Log("Camera is disabled!");
		}

		if(FrontNeedleColliderScript.objectwhat == 3 && coroutineCheck1 == 0)
		{
			StartCoroutine(TransitionOfPipesPosition7());
		}
		
		// Deactivating stops this object's coroutines and Update; drawerThreeDoneCheck stays 1
		// because it is static.
		if(drawerThreeDoneCheck == 1)
		{
			pistolFrontNeedlePermanent.SetActive (true);
			gameObject.SetActive(false);
		}
	}
}
