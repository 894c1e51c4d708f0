/*
 * Drives a two-part scripted move of this object and a camera rig. A left click on this object's
 * collider, while two outside state values read 12 and 23, starts a chain of coroutines. Each
 * coroutine eases the object or the camera toward a marker transform and then starts the next one.
 * The first chain ends by setting the orbit script's static state and showing rightHookGameObject.
 * The second chain starts when RightHookColliderScript.objectwhat becomes 5, and it ends by
 * setting rightHookDoneCheck to 1.
 */
using UnityEngine;
using System.Collections;

public class PistolRightHookScript : MonoBehaviour
{
	public GameObject cam;
	/// <summary>
	/// Set to 1 when the click-started chain begins. It is static and nothing in this class resets
	/// it, so the click path can start that chain only once across all instances.
	/// </summary>
	private static int coroutineCheck = 0;
	/// <summary>
	/// Guards the chain that Update polls for. Its first step sets this flag, so the poll on the
	/// next frame does not start that chain again.
	/// </summary>
	private static int coroutineCheck1 = 0;
	public GameObject rightHookPositionOne;
	public GameObject rightHookPositionTwo;
	public GameObject rightHookPositionThree;
	public GameObject rightHookPositionFive;
	public GameObject rightHookPositionSix;
	public GameObject cameraPositionPipePistol;
	public GameObject cameraPositionPipePistol1;
	public GameObject upperFrontPositionCamera;
	/// <summary>
	/// Public and static so other scripts can read that the whole sequence has finished. It is set
	/// to 1 when the last camera move ends.
	/// </summary>
	public static int rightHookDoneCheck;
	public GameObject cameraUpperPositionAfterOrbit;
	public GameObject rightHookGameObject;

	/// <summary>
	/// This is the last step. It moves and rotates the camera to upperFrontPositionCamera without
	/// LookAt, so the camera ends with that marker's orientation. At timeScale 1, t gains
	/// deltaTime/2.5 each frame, so the move takes about 2.5 seconds.
	/// </summary>
	IEnumerator TransitionOfPipesPosition12()
	{
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		Quaternion startingRotation = cam.transform.localRotation;
		while (t < 1.0f) {
			t += Time.deltaTime * (Time.timeScale/2.5f);            
			// On the last frame t can go past 1. Lerp clamps it, so the camera lands exactly on
			// the marker.
			cam.transform.localPosition = Vector3.Lerp (startingPos, upperFrontPositionCamera.transform.localPosition, t);
			cam.transform.localRotation = Quaternion.Lerp(startingRotation, upperFrontPositionCamera.transform.localRotation, t); // time increases
			yield return 0;
		}
		rightHookDoneCheck = 1;
	}

	/// <summary>
	/// Moves the camera to cameraPositionPipePistol1 over about 2 seconds at timeScale 1, keeping
	/// it aimed at this object. It then starts the final step.
	/// </summary>
	IEnumerator TransitionOfPipesPosition11()
	{
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		while (t < 1.0f) {
			t += Time.deltaTime * (Time.timeScale/2f);            
			cam.transform.localPosition = Vector3.Lerp (startingPos, cameraPositionPipePistol1.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfPipesPosition12 ());
	}


	IEnumerator TransitionOfPipesPosition10()
	{
		if (Debug.isDebugBuild) {
			Debug.Log ("Here!");
		}
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		while (t < 1.0f) {
			t += Time.deltaTime * (Time.timeScale/2f);            
			cam.transform.localPosition = Vector3.Lerp (startingPos, cameraPositionPipePistol.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfPipesPosition11 ());
	}

	/// <summary>
	/// Moves and rotates this object to rightHookPositionSix over about 1 second while the camera
	/// tracks it.
	/// </summary>
	IEnumerator TransitionOfPipesPosition9()
	{
		if (Debug.isDebugBuild) {
			Debug.Log ("Here 9");
		}
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		while (t < 1.0f) {
			t += Time.deltaTime * (Time.timeScale/1f);            
			transform.localPosition = Vector3.Lerp (startingPos, rightHookPositionSix.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, rightHookPositionSix.transform.localRotation, t); // time increases
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfPipesPosition10 ());
	}

	IEnumerator TransitionOfPipesPosition8()
	{
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		while (t < 1.0f) {
			// Dividing by 0.5 doubles the rate, so this move takes about half a second at
			// timeScale 1.
			t += Time.deltaTime * (Time.timeScale/0.5f);            
			transform.localPosition = Vector3.Lerp (startingPos, rightHookPositionFive.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, rightHookPositionFive.transform.localRotation, t); // time increases
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfPipesPosition9 ());
	}

	/// <summary>
	/// This is the first step of the second chain, launched from Update. Both flags are written
	/// before the first yield, so they take effect in the same frame as the StartCoroutine call.
	/// </summary>
	IEnumerator TransitionOfPipesPosition7()
	{
		OrbitAroundTheHandleSecretaryCamera.OrbitState = 0;
		coroutineCheck1 = 1;
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		while (t < 1.0f) {
			t += Time.deltaTime * (Time.timeScale/2f);            
			cam.transform.localPosition = Vector3.Lerp (startingPos, cameraUpperPositionAfterOrbit.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfPipesPosition8 ());
	}

	IEnumerator TransitionOfRightHookPosition5()
	{
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		while (t < 1.0f) {
			t += Time.deltaTime * (Time.timeScale/2f);            
			cam.transform.localPosition = Vector3.Lerp (startingPos, cameraPositionPipePistol1.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		// Hands control to the orbit script and shows rightHookGameObject. The click chain stops
		// here, and the second chain waits until Update sees RightHookColliderScript.objectwhat at
		// 5.
		OrbitAroundTheHandleSecretaryCamera.OrbitState = 1;
		OrbitAroundTheHandleSecretaryCamera.internalcheck = 1;
		rightHookGameObject.SetActive (true);
	}



	IEnumerator TransitionOfRightHookPosition4()
	{
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		while (t < 1.0f) {
			t += Time.deltaTime * (Time.timeScale/2f);            
			cam.transform.localPosition = Vector3.Lerp (startingPos, cameraPositionPipePistol.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfRightHookPosition5 ());
	}


	IEnumerator TransitionOfRightHookPosition3()
	{
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		while (t < 1.0f) {
			t += Time.deltaTime * (Time.timeScale/1f);            
			transform.localPosition = Vector3.Lerp (startingPos, rightHookPositionThree.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, rightHookPositionThree.transform.localRotation, t); // time increases
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfRightHookPosition4 ());
	}

	IEnumerator TransitionOfRightHookPosition2()
	{
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Vector3 startingPosCam = cam.transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		while (t < 1.0f) {
			t += Time.deltaTime * (Time.timeScale/2f);            
			transform.localPosition = Vector3.Lerp (startingPos, rightHookPositionTwo.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, rightHookPositionTwo.transform.localRotation, t); // time increases
			// The camera lerps toward the object's current position using t/1.5. At t = 1 it stops
			// two thirds of the way from its start to the object's final local position, not on
			// top of it.
			cam.transform.localPosition = Vector3.Lerp (startingPosCam, transform.localPosition, t / 1.5f);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfRightHookPosition3 ());
	}

	IEnumerator TransitionOfRightHookPosition1()
	{
		// Set before the first yield, so a click on the very next frame already sees the chain as
		// running.
		coroutineCheck = 1;
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		while (t < 1.0f) {
			t += Time.deltaTime * (Time.timeScale/1f);            
			transform.localPosition = Vector3.Lerp (startingPos, rightHookPositionOne.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, rightHookPositionOne.transform.localRotation, t); // time increases
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine (TransitionOfRightHookPosition2 ());
	}

	void Update()
	{

		if(Input.GetMouseButtonDown(0))
		{


			if (cam.activeSelf) {
				// The ray comes from the Camera component on a child of cam, because cam is a
				// GameObject rig.
				Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay (Input.mousePosition);


				RaycastHit hit;
				// collider.Raycast tests only this object's collider, so other colliders in front
				// of it do not block the click.
				if (collider.Raycast (ray, out hit, 100.0f)) {
					if(hit.collider.gameObject == gameObject){
						// Starts only when both outside state values have reached 12 and 23 and
						// the chain has not yet run.
						if(SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck == 12 && AnimatorControllerEventHandler.upperMiddleAnimation == 23 && coroutineCheck == 0) {	
							audio.Play();
							StartCoroutine(TransitionOfRightHookPosition1());
						}
					}
				}
			} else{
				if(Debug.isDebugBuild){
					Debug.Log ("Camera is disabled!");
				}
			}
		}
		// Checked every frame, not on a click. Once RightHookColliderScript sets objectwhat to 5,
		// the second chain starts, and coroutineCheck1 keeps it from restarting.
		if ((RightHookColliderScript.objectwhat == 5) && coroutineCheck1 == 0) {
			StartCoroutine(TransitionOfPipesPosition7());
		}
	}
}
