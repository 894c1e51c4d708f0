/*
 * Runs the same two-phase click-driven move for this object and the camera rig `cam`, gated on
 * `SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck` being 4. The first chain,
 * `TransitionOfPipesPosition1` to 6, moves this object through markers One to Four. It then moves
 * the camera to two viewpoints and finally sets `OrbitAroundTheHandleSecretaryCamera.OrbitState`
 * to 1. When `pipesPistolClickOnColliderScript.objectwhat` reads 1, `Update` starts the second
 * chain, 7 to 12, which moves the object to markers Five and Six and the camera to
 * `secondPositionCamera`. At the end, `drawerOneDoneCheck` makes `Update` activate
 * `pistolPipesPermanent1` and deactivate this object.
 */
using UnityEngine;
using System.Collections;

public class PistolPipesScript : MonoBehaviour {

	public GameObject cam;
	public GameObject pistolPipesPositionOne;
	public GameObject pistolPipesPositionTwo;
	public GameObject pistolPipesPositionThree;
	public GameObject pistolPipesPositionFour;
	public GameObject pistolPipesPositionFive;
	public GameObject pistolPipesPositionSix;
	public GameObject cameraPositionPipePistol;
	public GameObject cameraPositionPipePistol1;
	public GameObject secondPositionCamera;
	public GameObject cameraUpperPositionAfterOrbit;
	
	/// <summary>
	/// Static latch for the click chain, shared by every instance. It is set in
	/// `TransitionOfPipesPosition1` so a second click cannot restart the chain.
	/// </summary>
	static int coroutineCheck = 0;
	/// <summary>
	/// Static latch for the second chain, set in `TransitionOfPipesPosition7` before its first
	/// yield.
	/// </summary>
	static int coroutineCheck1 = 0;
	/// <summary>
	/// Set to 1 by the last step. `Update` reads it to perform the swap.
	/// </summary>
	public static int drawerOneDoneCheck;
	public GameObject pistolPipesPermanent1;
	
	/// <summary>
	/// Final step. It moves and rotates the camera onto `secondPositionCamera` without `LookAt`,
	/// taking about 2.5 s at `timeScale` 1.
	/// </summary>
	IEnumerator TransitionOfPipesPosition12() {
		
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		Quaternion startingRotation = cam.transform.localRotation;
		
		while (t < 1.0f) {
			
			// `deltaTime` is already scaled by `timeScale`, so this product scales twice. `t` may
			// overshoot 1 on the last frame; `Lerp` clamps, so the camera ends exactly on the
			// marker.
			t += Time.deltaTime * (Time.timeScale/2.5f);
			
			cam.transform.localPosition = Vector3.Lerp(startingPos, secondPositionCamera.transform.localPosition, t);
			
			cam.transform.localRotation = Quaternion.Lerp(startingRotation, secondPositionCamera.transform.localRotation, t);
			
			yield return 0;
		}
		
		// The done flag is set only after the camera has fully arrived.
		drawerOneDoneCheck = 1;
	}
	
	IEnumerator TransitionOfPipesPosition11() {
		
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		
		while (t < 1.0f) {
			
			// Divisor 1.5 means about 1.5 s per step at `timeScale` 1, the pace of most steps in
			// this class.
			t += Time.deltaTime * (Time.timeScale/1.5f);
			
			cam.transform.localPosition = Vector3.Lerp(startingPos, cameraPositionPipePistol1.transform.localPosition, t);
			
			// Keeps the camera aimed at this object while its position moves.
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
			
			t += Time.deltaTime * (Time.timeScale/1.5f);
			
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
			
			t += Time.deltaTime * (Time.timeScale/1.5f);
			
			transform.localPosition = Vector3.Lerp(startingPos, pistolPipesPositionSix.transform.localPosition, t);
			
			transform.localRotation = Quaternion.Lerp(startingRotation, pistolPipesPositionSix.transform.localRotation, t);
			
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
			
			t += Time.deltaTime * (Time.timeScale/1.5f);
			
			transform.localPosition = Vector3.Lerp(startingPos, pistolPipesPositionFive.transform.localPosition, t);
			
			transform.localRotation = Quaternion.Lerp(startingRotation, pistolPipesPositionFive.transform.localRotation, t);
			
			cam.transform.LookAt(transform);
			
			yield return 0;
		}
		
		StartCoroutine(TransitionOfPipesPosition9());
		
	}
	
	IEnumerator TransitionOfPipesPosition7() {
		
		// Set before the first yield, because `StartCoroutine` runs the body up to there at once.
		// `Update`'s next poll then already sees the latch at 1.
		OrbitAroundTheHandleSecretaryCamera.OrbitState = 0;
		coroutineCheck1 = 1;
		
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		
		while (t < 1.0f) {
			
			t += Time.deltaTime * (Time.timeScale/1.5f);
			
			cam.transform.localPosition = Vector3.Lerp(startingPos, cameraUpperPositionAfterOrbit.transform.localPosition, t);
			
			cam.transform.LookAt(transform);
			
			yield return 0;
		}
		
		StartCoroutine(TransitionOfPipesPosition8());
		
	}
	
	IEnumerator TransitionOfPipesPosition6() {
		
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		
		while (t < 1.0f) {
			
			t += Time.deltaTime * (Time.timeScale/1.5f);
			
			cam.transform.localPosition = Vector3.Lerp(startingPos, cameraPositionPipePistol1.transform.localPosition, t);
			
			cam.transform.LookAt(transform);
			
			yield return 0;
		}
		
		// Ends the first chain by setting only `OrbitState`. The second chain waits on
		// `objectwhat` in `Update`.
		OrbitAroundTheHandleSecretaryCamera.OrbitState = 1;

	}
	
	IEnumerator TransitionOfPipesPosition5() {
		
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		
		while (t < 1.0f) {
			
			t += Time.deltaTime * (Time.timeScale/1.5f);
			
			cam.transform.localPosition = Vector3.Lerp(startingPos, cameraPositionPipePistol.transform.localPosition, t);
			
			cam.transform.LookAt(transform);
			
			yield return 0;
		}
		
		StartCoroutine(TransitionOfPipesPosition6());

	}
	
	IEnumerator TransitionOfPipesPosition4() {
		
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		
		while (t < 1.0f) {
			
			t += Time.deltaTime * (Time.timeScale/1.5f);
			
			transform.localPosition = Vector3.Lerp(startingPos, pistolPipesPositionFour.transform.localPosition, t);
			
			transform.localRotation = Quaternion.Lerp(startingRotation, pistolPipesPositionFour.transform.localRotation, t);
			
			cam.transform.LookAt(transform);
			
			yield return 0;
		}
		
		StartCoroutine(TransitionOfPipesPosition5());
		
	}
	
	IEnumerator TransitionOfPipesPosition3() {
		
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Vector3 startingPosCam = cam.transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		
		while (t < 1.0f) {
			
			t += Time.deltaTime * (Time.timeScale/1.5f);
			
			transform.localPosition = Vector3.Lerp(startingPos, pistolPipesPositionThree.transform.localPosition, t);
			
			transform.localRotation = Quaternion.Lerp(startingRotation, pistolPipesPositionThree.transform.localRotation, t);
			
			// The camera blends from its fixed start toward the object's current position, which
			// moves each frame. `t/1.5` limits the blend to about 0.67 at `t` = 1, so the camera
			// halts two thirds of the way.
			cam.transform.localPosition = Vector3.Lerp(startingPosCam, transform.localPosition, t/1.5f);
			
			cam.transform.LookAt(transform);
			
			yield return 0;
		}
		
		StartCoroutine(TransitionOfPipesPosition4());
		
	}
	
	IEnumerator TransitionOfPipesPosition2() {
		
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		
		while (t < 1.0f) {
			
			// Divisor 1 gives about 1 s at `timeScale` 1.
			t += Time.deltaTime * (Time.timeScale/1f);
			
			transform.localPosition = Vector3.Lerp(startingPos, pistolPipesPositionTwo.transform.localPosition, t);
			
			transform.localRotation = Quaternion.Lerp(startingRotation, pistolPipesPositionTwo.transform.localRotation, t);
			
			cam.transform.LookAt(transform);
			
			yield return 0;
		}
		
		StartCoroutine(TransitionOfPipesPosition3());
		
	}
	
	IEnumerator TransitionOfPipesPosition1() {
		
		// Latch set before any yield, so clicks after this point fail the `coroutineCheck == 0`
		// test.
		coroutineCheck = 1;
		
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		
		while (t < 1.0f) {
			
			t += Time.deltaTime * (Time.timeScale/1f);
			
			// The marker's local coordinates are copied as this object's local coordinates.
			transform.localPosition = Vector3.Lerp(startingPos, pistolPipesPositionOne.transform.localPosition, t);
			
			transform.localRotation = Quaternion.Lerp(startingRotation, pistolPipesPositionOne.transform.localRotation, t);
			
			cam.transform.LookAt(transform);
			
			yield return 0;
		}
		
		StartCoroutine(TransitionOfPipesPosition2());
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetMouseButtonDown(0)) {
			
			if (cam.activeSelf) {
				
				// Gets a ray from the `Camera` on `cam` or its children at the mouse position.
				Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				
				// Only this object's own collider is tested, within 100 units.
				if (collider.Raycast(ray, out hit, 100.0F)) {
					
					// All three conditions must hold: the hit is this object, the external step
					// counter is exactly 4, and the chain has not run yet.
					if (hit.collider.gameObject == gameObject && SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck == 4 && coroutineCheck == 0) {
						
						audio.Play();
						StartCoroutine(TransitionOfPipesPosition1());
						
					}
					
				}
				
			} else {
				
				if (Debug.isDebugBuild) {
					
					Debug.Log("Camera is disabled!");
					
				}
				
			}
			
		}
		
		// Checked every frame. The `coroutineCheck1` latch stops repeated launches.
		if (pipesPistolClickOnColliderScript.objectwhat == 1 && coroutineCheck1 == 0) {
			
			StartCoroutine(TransitionOfPipesPosition7());
			
		}
		
		if (drawerOneDoneCheck == 1) {
			
			// Deactivating this object stops its `Update` and coroutines, so the swap is done
			// once.
			pistolPipesPermanent1.SetActive(true);
			gameObject.SetActive(false);
			
		}
		
	}
	
}
