/*
 * Moves this object and the camera rig `cam` through a two-phase scripted sequence. A left click
 * on this object's collider starts the first chain, `TransitionOfRightFixerPosition1` to 5, but
 * only while `AnimatorControllerEventHandler.lowerInnerDrawerEventOutput` equals 7.0f. That chain
 * moves the object through markers One to Three, then the camera to two viewpoints, and finally
 * sets `OrbitAroundTheHandleSecretaryCamera` flags and activates `rightFixerGameObject`. When
 * `RightFixerColliderScript.objectwhat` reads 4, `Update` starts the second chain,
 * `TransitionOfPipesPosition7` to 12. It ends with the camera on `ThirdClockPositionCamera` and
 * `RightFixerDoneCheck` set to 1; this class's own `Update` never reads that flag.
 */
using UnityEngine;
using System.Collections;

public class PistolRightFixerScript : MonoBehaviour {

	public GameObject cam;
	/// <summary>
	/// Public and static, so other classes can see it and every instance shares it. The first click
	/// step sets it to 1.
	/// </summary>
	public static int coroutineCheck = 0;
	/// <summary>
	/// Static latch for the second chain, set before `TransitionOfPipesPosition7` first yields.
	/// </summary>
	static int coroutineCheck1 = 0;
	public GameObject RightFixerPositionOne;
	public GameObject RightFixerPositionTwo;
	public GameObject RightFixerPositionThree;
	public GameObject RightFixerPositionFive;
	public GameObject RightFixerPositionSix;
	public GameObject RightFixerPositionPipePistol;
	public GameObject RightFixerPositionPipePistol1;
	public GameObject ThirdClockPositionCamera;
	public static int RightFixerDoneCheck;
	public GameObject cameraUpperPositionAfterOrbit;
	public GameObject rightFixerGameObject;
	
	/// <summary>
	/// Final step. It moves and rotates the camera onto `ThirdClockPositionCamera` without
	/// `LookAt`, taking about 2.5 s at `timeScale` 1.
	/// </summary>
	IEnumerator TransitionOfPipesPosition12() {

		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		Quaternion startingRotation = cam.transform.localRotation;
		
		while (t < 1.0f) {
			
			// `deltaTime` already includes `timeScale`, so speed scales with its square. Any
			// overshoot of `t` past 1 is clamped by `Lerp`.
			t += Time.deltaTime * (Time.timeScale/2.5f);
			
			cam.transform.localPosition = Vector3.Lerp(startingPos, ThirdClockPositionCamera.transform.localPosition, t);
			
			cam.transform.localRotation = Quaternion.Lerp(startingRotation, ThirdClockPositionCamera.transform.localRotation, t);
			
			yield return 0;
		}
		
		// Set only after the camera has arrived. This class does nothing further with it.
		RightFixerDoneCheck = 1;
	}
	
	IEnumerator TransitionOfPipesPosition11() {

		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		
		while (t < 1.0f) {
			
			t += Time.deltaTime * (Time.timeScale/2f);
			
			cam.transform.localPosition = Vector3.Lerp(startingPos, RightFixerPositionPipePistol1.transform.localPosition, t);
			
			// Re-aims every frame while only the position is interpolated.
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
			
			cam.transform.localPosition = Vector3.Lerp(startingPos, RightFixerPositionPipePistol.transform.localPosition, t);
			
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
			
			// Divisor 1 gives about 1 s at `timeScale` 1.
			t += Time.deltaTime * (Time.timeScale/1f);
			
			transform.localPosition = Vector3.Lerp(startingPos, RightFixerPositionSix.transform.localPosition, t);
			
			transform.localRotation = Quaternion.Lerp(startingRotation, RightFixerPositionSix.transform.localRotation, t);
			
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
			
			t += Time.deltaTime * (Time.timeScale/1f);
			
			transform.localPosition = Vector3.Lerp(startingPos, RightFixerPositionFive.transform.localPosition, t);
			
			transform.localRotation = Quaternion.Lerp(startingRotation, RightFixerPositionFive.transform.localRotation, t);
			
			cam.transform.LookAt(transform);
			
			yield return 0;
		}
		
		StartCoroutine(TransitionOfPipesPosition9());
		
	}
	
	IEnumerator TransitionOfPipesPosition7() {
		
		// Runs before the first yield, so the latch is already 1 when `Update` next checks it.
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

	
	IEnumerator TransitionOfRightFixerPosition5() {

		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		
		while (t < 1.0f) {
			
			t += Time.deltaTime * (Time.timeScale/2f);
			
			cam.transform.localPosition = Vector3.Lerp(startingPos, RightFixerPositionPipePistol1.transform.localPosition, t);
			
			cam.transform.LookAt(transform);
			
			yield return 0;
		}
		
		// Ends the first chain. The second waits for `Update` to see `objectwhat` equal to 4.
		OrbitAroundTheHandleSecretaryCamera.OrbitState = 1;
		OrbitAroundTheHandleSecretaryCamera.internalcheck = 1;
		
		// The last act of the first chain.
		rightFixerGameObject.SetActive(true);
		
	}
	
	IEnumerator TransitionOfRightFixerPosition4() {

		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		
		while (t < 1.0f) {
			
			t += Time.deltaTime * (Time.timeScale/2f);
			
			cam.transform.localPosition = Vector3.Lerp(startingPos, RightFixerPositionPipePistol.transform.localPosition, t);
			
			cam.transform.LookAt(transform);
			
			yield return 0;
		}
		
		StartCoroutine(TransitionOfRightFixerPosition5());

	}
	
	IEnumerator TransitionOfRightFixerPosition3() {
		
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		
		while (t < 1.0f) {
			
			t += Time.deltaTime * (Time.timeScale/1f);
			
			transform.localPosition = Vector3.Lerp(startingPos, RightFixerPositionThree.transform.localPosition, t);
			
			transform.localRotation = Quaternion.Lerp(startingRotation, RightFixerPositionThree.transform.localRotation, t);
			
			cam.transform.LookAt(transform);
			
			yield return 0;
		}
		
		StartCoroutine(TransitionOfRightFixerPosition4());
		
	}
	
	IEnumerator TransitionOfRightFixerPosition2() {
		
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Vector3 startingPosCam = cam.transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		
		while (t < 1.0f) {
			
			t += Time.deltaTime * (Time.timeScale/2f);
			
			transform.localPosition = Vector3.Lerp(startingPos, RightFixerPositionTwo.transform.localPosition, t);
			
			transform.localRotation = Quaternion.Lerp(startingRotation, RightFixerPositionTwo.transform.localRotation, t);
			
			// The camera blends from its fixed start toward the object's moving position. `t/1.6`
			// caps the blend at 0.625 when `t` reaches 1, so the camera stops a bit over halfway.
			cam.transform.localPosition = Vector3.Lerp(startingPosCam, transform.localPosition, t/1.6f);
			
			cam.transform.LookAt(transform);
			
			yield return 0;
		}
		
		StartCoroutine(TransitionOfRightFixerPosition3());
		
	}
	
	IEnumerator TransitionOfRightFixerPosition1() {
		
		// Latch set before any yield, so later clicks fail the `coroutineCheck == 0` test.
		coroutineCheck = 1;
		
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		
		while (t < 1.0f) {
			
			t += Time.deltaTime * (Time.timeScale/1f);
			
			// The marker's local coordinates are copied as this object's local coordinates.
			transform.localPosition = Vector3.Lerp(startingPos, RightFixerPositionOne.transform.localPosition, t);
			
			transform.localRotation = Quaternion.Lerp(startingRotation, RightFixerPositionOne.transform.localRotation, t);
			
			cam.transform.LookAt(transform);
			
			yield return 0;
		}
		
		StartCoroutine(TransitionOfRightFixerPosition2());
		
	}

	// Update is called once per frame
	void Update () {
	
		if (Input.GetMouseButtonDown(0)) {
			
			if (cam.activeSelf) {
				
				// Builds a world ray from the mouse position using the `Camera` on `cam` or its
				// children.
				Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				
				// Only this object's own collider is tested, within 100 units. A click while `cam`
				// is inactive is ignored without logging.
				if (collider.Raycast(ray, out hit, 100.0F)) {
					
					// Float equality means the event output must be exactly 7.0f. A value such as
					// 6.9999f does not start the chain.
					if (hit.collider.gameObject == gameObject && AnimatorControllerEventHandler.lowerInnerDrawerEventOutput == 7.0f && coroutineCheck == 0) {
						
						audio.Play();
						StartCoroutine(TransitionOfRightFixerPosition1());
						
					}
					
				}
				
			}
			
		}
		
		// Polled every frame. `coroutineCheck1` ensures the chain launches once.
		if (RightFixerColliderScript.objectwhat == 4  && coroutineCheck1 == 0) {
			
			StartCoroutine(TransitionOfPipesPosition7());
			
		}
	
	}

}
