/*
 * Plays a scripted two-phase move in which this object and the camera rig `cam` glide between
 * marker objects. A left click on this object's collider starts the first chain, but only while
 * `SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck` is 22. That chain runs
 * `TransitionOfMiddleNeedlePosition1` to 5, and each coroutine eases toward one marker and then
 * starts the next. It ends by setting `OrbitAroundTheHandleSecretaryCamera` flags and activating
 * `MiddleNeedleGameObject`. Once `MiddleNeedleColliderScript.objectwhat` reads 10, `Update` starts
 * the second chain, `TransitionOfPipesPosition7` to 12. Its end sets `MiddleNeedleDoneCheck`, so
 * `Update` swaps this object for `MiddleNeedlePermanent`.
 */
using UnityEngine;
using System.Collections;

public class PistolMiddleNeedleScript : MonoBehaviour {

	public GameObject cam;
	/// <summary>
	/// Static, so every instance of this class shares it. The first click step sets it to 1, and a
	/// later click then cannot restart the chain.
	/// </summary>
	static int coroutineCheck = 0;
	/// <summary>
	/// Static latch for the second chain. It is set before `TransitionOfPipesPosition7` first
	/// yields, so `Update`, which polls every frame, starts that chain only once.
	/// </summary>
	static int coroutineCheck1 = 0;
	public GameObject MiddleNeedlePositionOne;
	public GameObject MiddleNeedlePositionTwo;
	public GameObject MiddleNeedlePositionThree;
	public GameObject MiddleNeedlePositionFive;
	public GameObject MiddleNeedlePositionSix;
	public GameObject cameraPositionPipePistol;
	public GameObject cameraPositionPipePistol1;
	public GameObject upperFrontPositionCamera;
	public GameObject MiddleNeedlePermanent;
	/// <summary>
	/// Becomes 1 only when the last camera move finishes. `Update` reacts by performing the swap.
	/// </summary>
	public static int MiddleNeedleDoneCheck;
	public GameObject MiddleNeedleGameObject;
	public GameObject cameraUpperPositionAfterOrbit;
	
	/// <summary>
	/// Final step. It moves and rotates the camera onto `upperFrontPositionCamera` without
	/// `LookAt`, so the camera ends with the marker's orientation instead of aiming at this object.
	/// </summary>
	IEnumerator TransitionOfPipesPosition12() {

		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		Quaternion startingRotation = cam.transform.localRotation;
		
		while (t < 1.0f) {
			
			// `Time.deltaTime` is already scaled, so `timeScale` counts twice. At 1 the loop ends
			// after about 2.5 s; at 0.5 each frame adds a quarter as much. `t` may pass 1 on the
			// last frame, but `Lerp` clamps it, so the camera lands exactly on the marker.
			t += Time.deltaTime * (Time.timeScale/2.5f);
			
			cam.transform.localPosition = Vector3.Lerp(startingPos, upperFrontPositionCamera.transform.localPosition, t);
			
			cam.transform.localRotation = Quaternion.Lerp(startingRotation, upperFrontPositionCamera.transform.localRotation, t);
			
			// Waits one frame before the next increment.
			yield return 0;
		}
		
		MiddleNeedleDoneCheck = 1;
	}
	
	IEnumerator TransitionOfPipesPosition11() {

		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		
		while (t < 1.0f) {
			
			t += Time.deltaTime * (Time.timeScale/2f);
			
			cam.transform.localPosition = Vector3.Lerp(startingPos, cameraPositionPipePistol1.transform.localPosition, t);
			
			// Re-aims every frame, so the camera keeps this object centred while only its position
			// is interpolated.
			cam.transform.LookAt(transform);
			
			yield return 0;
		}
		
		StartCoroutine(TransitionOfPipesPosition12());
		
	}
	
	IEnumerator TransitionOfPipesPosition10() {

		if (Debug.isDebugBuild) {
			
			Debug.Log("Here!");
			
		}
		
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		
		while (t < 1.0f) {
			
			t += Time.deltaTime * (Time.timeScale/2f);
			
			cam.transform.localPosition = Vector3.Lerp(startingPos, cameraPositionPipePistol.transform.localPosition, t);
			
			cam.transform.LookAt(transform);
			
			yield return 0;
		}
		
		StartCoroutine(TransitionOfPipesPosition11());
		
	}
	
	IEnumerator TransitionOfPipesPosition9() {
		
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		
		while (t < 1.0f) {
			
			// Divisor 1, so this step takes about 1 s at `timeScale` 1.
			t += Time.deltaTime * (Time.timeScale/1f);
			
			transform.localPosition = Vector3.Lerp(startingPos, MiddleNeedlePositionSix.transform.localPosition, t);
			
			transform.localRotation = Quaternion.Lerp(startingRotation, MiddleNeedlePositionSix.transform.localRotation, t);
			
			cam.transform.LookAt(transform);
			
			yield return 0;
		}
		
		StartCoroutine(TransitionOfPipesPosition10());
		
	}
	
	IEnumerator TransitionOfPipesPosition8() {
		
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		
		while (t < 1.0f) {
			
			// Divisor 0.5 makes this the quickest step, about 0.5 s at `timeScale` 1.
			t += Time.deltaTime * (Time.timeScale/0.5f);
			
			transform.localPosition = Vector3.Lerp(startingPos, MiddleNeedlePositionFive.transform.localPosition, t);
			
			transform.localRotation = Quaternion.Lerp(startingRotation, MiddleNeedlePositionFive.transform.localRotation, t);
			
			cam.transform.LookAt(transform);
			
			yield return 0;
		}
		
		StartCoroutine(TransitionOfPipesPosition9());
		
	}
	
	IEnumerator TransitionOfPipesPosition7() {
		
		// This runs synchronously inside `StartCoroutine`, before the first yield. The latch is
		// therefore already 1 when `Update` checks it on the next frame.
		OrbitAroundTheHandleSecretaryCamera.OrbitState = 0;
		coroutineCheck1 = 1;
		
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		
		while (t < 1.0f) {
			
			t += Time.deltaTime * (Time.timeScale/2f);
			
			cam.transform.localPosition = Vector3.Lerp(startingPos, cameraUpperPositionAfterOrbit.transform.localPosition, t);
			
			cam.transform.LookAt(transform);
			
			yield return 0;
		}
		
		StartCoroutine(TransitionOfPipesPosition8());

	}

	
	IEnumerator TransitionOfMiddleNeedlePosition5() {

		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		
		while (t < 1.0f) {
			
			t += Time.deltaTime * (Time.timeScale/2f);
			
			cam.transform.localPosition = Vector3.Lerp(startingPos, cameraPositionPipePistol1.transform.localPosition, t);
			
			cam.transform.LookAt(transform);
			
			yield return 0;
		}
		
		// Ends the first chain. Nothing here starts the second one; it waits for `Update` to see
		// `objectwhat` equal to 10.
		OrbitAroundTheHandleSecretaryCamera.OrbitState = 1;
		OrbitAroundTheHandleSecretaryCamera.internalcheck = 1;
		
		MiddleNeedleGameObject.SetActive(true);
		
	}
	
	IEnumerator TransitionOfMiddleNeedlePosition4() {

		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		
		while (t < 1.0f) {
			
			t += Time.deltaTime * (Time.timeScale/2f);
			
			cam.transform.localPosition = Vector3.Lerp(startingPos, cameraPositionPipePistol.transform.localPosition, t);
			
			cam.transform.LookAt(transform);
			
			yield return 0;
		}
		
		StartCoroutine(TransitionOfMiddleNeedlePosition5());

	}
	
	IEnumerator TransitionOfMiddleNeedlePosition3() {
		
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		
		while (t < 1.0f) {
			
			t += Time.deltaTime * (Time.timeScale/1f);
			
			transform.localPosition = Vector3.Lerp(startingPos, MiddleNeedlePositionThree.transform.localPosition, t);
			
			transform.localRotation = Quaternion.Lerp(startingRotation, MiddleNeedlePositionThree.transform.localRotation, t);
			
			cam.transform.LookAt(transform);
			
			yield return 0;
		}
		
		StartCoroutine(TransitionOfMiddleNeedlePosition4());
		
	}
	
	IEnumerator TransitionOfMiddleNeedlePosition2() {
		
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Vector3 startingPosCam = cam.transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		
		while (t < 1.0f) {
			
			t += Time.deltaTime * (Time.timeScale/2f);
			
			transform.localPosition = Vector3.Lerp(startingPos, MiddleNeedlePositionTwo.transform.localPosition, t);
			
			transform.localRotation = Quaternion.Lerp(startingRotation, MiddleNeedlePositionTwo.transform.localRotation, t);
			
			// The camera blends from its own start toward the moving object. `t/1.5` caps the
			// blend at about 0.67 when `t` reaches 1, so the camera stops roughly two thirds of
			// the way instead of inside the object.
			cam.transform.localPosition = Vector3.Lerp(startingPosCam, transform.localPosition, t/1.5f);
			
			cam.transform.LookAt(transform);
			
			yield return 0;
		}
		
		StartCoroutine(TransitionOfMiddleNeedlePosition3());
		
	}
	
	IEnumerator TransitionOfMiddleNeedlePosition1() {
		
		// Set before the first yield, so any later click fails the `coroutineCheck == 0` test.
		coroutineCheck = 1;
		
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		
		while (t < 1.0f) {
			
			t += Time.deltaTime * (Time.timeScale/1f);
			
			// The marker's local coordinates are copied as this object's local coordinates.
			transform.localPosition = Vector3.Lerp(startingPos, MiddleNeedlePositionOne.transform.localPosition, t);
			
			transform.localRotation = Quaternion.Lerp(startingRotation, MiddleNeedlePositionOne.transform.localRotation, t);
			
			cam.transform.LookAt(transform);
			
			yield return 0;
		}
		
		StartCoroutine(TransitionOfMiddleNeedlePosition2());
		
	}

	// Update is called once per frame
	void Update () {
	
		if (Input.GetMouseButtonDown(0)) {
			
			if (cam.activeSelf) {
				
				// Uses the `Camera` found on `cam` or its children to turn the mouse position into
				// a world ray.
				Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				
				// Tests only this object's own collider, up to 100 units along the ray.
				if (collider.Raycast(ray, out hit, 100.0F)) {
					
					if (hit.collider.gameObject == gameObject && SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck == 22 && coroutineCheck == 0) {
						
						audio.Play();
						StartCoroutine(TransitionOfMiddleNeedlePosition1());
						
					}
					
				}
				
			} else {
				
				if (Debug.isDebugBuild) {
					
					Debug.Log("Camera is disabled!");
					
				}
				
			}
			
		}
		
		// Polled every frame. `coroutineCheck1` keeps this from relaunching the chain while it
		// runs.
		if (MiddleNeedleColliderScript.objectwhat == 10 && coroutineCheck1 == 0) {
			
			StartCoroutine(TransitionOfPipesPosition7());
			
		}
		
		if (MiddleNeedleDoneCheck == 1) {
			
			// Deactivating this object also stops its `Update` and coroutines, so the swap happens
			// once.
			MiddleNeedlePermanent.SetActive(true);
			gameObject.SetActive(false);
			
		}
	
	}

}
