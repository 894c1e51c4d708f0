/*
 * Animates the pistol buckle and the camera in two chained sequences. A click starts the first,
 * once the secretary camera handler reports stage 6. It moves the buckle through three poses and
 * flies the camera in, about 7 seconds at a time scale of 1. It then hands control to the orbit
 * camera and shows the buckle-around-pipes object. The second sequence starts when
 * BuckleAroundPipesColliderScript.objectwhat becomes 2. It stops the orbit, moves the buckle and
 * camera again for about 9 seconds, and sets drawerTwoDoneCheck. Update then swaps in the
 * permanent buckle.
 */
using UnityEngine;
using System.Collections;

public class PistolBuckleScript : MonoBehaviour {

	public GameObject cam;
	/// <summary>
	/// Latched to 1 by the first step so a repeated click cannot start the first sequence again.
	/// </summary>
	private static int coroutineCheck=0;


	/* GameObjects which determine the position of the pistol buckle */
	public GameObject bucklePositionOne;
	public GameObject bucklePositionTwo;
	public GameObject bucklePositionThree;

	public GameObject bucklePositionFive;
	public GameObject bucklePositionSix;

	
	public GameObject cameraPositionPipePistol;
	public GameObject cameraPositionPipePistol1;
	public GameObject secondPositionCamera;

	/* Second State of the Pistol Buckle*/
	public static int drawerTwoDoneCheck=0;
	public GameObject pistolBucklePermanent;
	public GameObject cameraOrbitStartPosition;
	/// <summary>
	/// Latched to 1 by the first step of the second sequence so Update starts it only once.
	/// </summary>
	private static int coroutineCheck1=0;
	public GameObject cameraUpperPositionAfterOrbit;
	public GameObject buckleAroundPipesGameObject;

	IEnumerator TransitionOfPipesPosition12(){
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		Quaternion startingRotation = cam.transform.localRotation; 
		while (t< 1.0f){
			// At a time scale of 1, this final camera move takes 2.5 seconds, the longest step of
			// the chain.
			t += Time.deltaTime *(Time.timeScale/2.5f);
			cam.transform.localPosition = Vector3.Lerp (startingPos,secondPositionCamera.transform.localPosition,t);
			// This last step lerps the rotation to the reference pose instead of calling LookAt.
			cam.transform.localRotation = Quaternion.Lerp (startingRotation,secondPositionCamera.transform.localRotation,t);
			yield return 0;
		}

		// Read here by Update to swap in the permanent buckle. LowerDrawerC3Script also requires
		// it before its click audio plays.
		drawerTwoDoneCheck=1;
	}

	IEnumerator TransitionOfPipesPosition11(){
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		while (t< 1.0f){
			t += Time.deltaTime *(Time.timeScale/1.5f);
			cam.transform.localPosition = Vector3.Lerp (startingPos,cameraPositionPipePistol1.transform.localPosition,t);
			// Calling LookAt every frame keeps the camera aimed at the buckle while only its
			// position is interpolated.
			cam.transform.LookAt (transform);
			yield return 0;		
		}
		StartCoroutine(TransitionOfPipesPosition12());
	}


	
	IEnumerator TransitionOfPipesPosition10(){
		if(Debug.isDebugBuild){
			Debug.Log ("Here!");
		}
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		while (t< 1.0f){
			t += Time.deltaTime *(Time.timeScale/1.5f);
			cam.transform.localPosition = Vector3.Lerp (startingPos,cameraPositionPipePistol.transform.localPosition,t);
			cam.transform.LookAt (transform);
			yield return 0;		
		}
		StartCoroutine(TransitionOfPipesPosition11());
	}

	IEnumerator TransitionOfPipesPosition9(){
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		while (t < 1.0f) {
			t += Time.deltaTime * (Time.timeScale / 1f);
			transform.localPosition = Vector3.Lerp (startingPos, bucklePositionSix.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp (startingRotation, bucklePositionSix.transform.localRotation, t);
			cam.transform.LookAt (transform);
			yield return 0;
		}
		StartCoroutine(TransitionOfPipesPosition10());	
	}

	
	IEnumerator TransitionOfPipesPosition8(){
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		while (t < 1.0f) {
			t += Time.deltaTime * (Time.timeScale / 1f);
			transform.localPosition = Vector3.Lerp (startingPos, bucklePositionFive.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp (startingRotation, bucklePositionFive.transform.localRotation, t);
			cam.transform.LookAt (transform);
			yield return 0;
		}
		StartCoroutine(TransitionOfPipesPosition9());	
	}
	
	IEnumerator TransitionOfPipesPosition7(){
		OrbitAroundTheHandleSecretaryCamera.OrbitState = 0;
		// OrbitState is set to 0 first, so the orbit script stops overwriting the camera pose
		// during this sequence.
		coroutineCheck1 = 1;
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		while (t< 1.0f){
			t += Time.deltaTime *(Time.timeScale/1.5f);
			cam.transform.localPosition = Vector3.Lerp (startingPos,cameraUpperPositionAfterOrbit.transform.localPosition,t);
			cam.transform.LookAt (transform);
			yield return 0;		
		}
		StartCoroutine(TransitionOfPipesPosition8());
	}

	IEnumerator TransitionOfBucklePosition5(){
		
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		while (t< 1.0f){
			t += Time.deltaTime *(Time.timeScale/1.5f);
			cam.transform.localPosition = Vector3.Lerp (startingPos,cameraPositionPipePistol1.transform.localPosition,t);
			cam.transform.LookAt (transform);
			yield return 0;		
		}
		// Hands the camera to the orbit script: internalcheck 1 makes it glide to its orbit start
		// before free rotation begins.
		OrbitAroundTheHandleSecretaryCamera.OrbitState = 1;
		OrbitAroundTheHandleSecretaryCamera.internalcheck = 1;
		buckleAroundPipesGameObject.SetActive (true);
	}
	
	IEnumerator TransitionOfBucklePosition4(){
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		while (t< 1.0f){
			t += Time.deltaTime *(Time.timeScale/1.5f);
			cam.transform.localPosition = Vector3.Lerp (startingPos,cameraPositionPipePistol.transform.localPosition,t);
			cam.transform.LookAt (transform);
			yield return 0;		
		}
		StartCoroutine(TransitionOfBucklePosition5());

	}
	
	IEnumerator TransitionOfBucklePosition3(){
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		while (t < 1.0f) {
			t += Time.deltaTime * (Time.timeScale / 1f);
			transform.localPosition = Vector3.Lerp (startingPos, bucklePositionThree.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp (startingRotation, bucklePositionThree.transform.localRotation, t);
			cam.transform.LookAt (transform);
			yield return 0;
		}
		StartCoroutine(TransitionOfBucklePosition4());	
	}

	
	IEnumerator TransitionOfBucklePosition2(){
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Vector3 startingPosCam = cam.transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		while (t < 1.0f) {
			t += Time.deltaTime * (Time.timeScale / 2f);
			transform.localPosition=Vector3.Lerp(startingPos,bucklePositionTwo.transform.localPosition,t);
			transform.localRotation=Quaternion.Lerp(startingRotation,bucklePositionTwo.transform.localRotation,t);
			// The camera's factor tops out at 1 / 1.5 ≈ 0.67, so it stops about two-thirds of the
			// way toward the buckle. It chases the buckle's position as it moves.
			cam.transform.localPosition = Vector3.Lerp(startingPosCam,transform.localPosition,t/1.5f);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		StartCoroutine(TransitionOfBucklePosition3());
	}

	IEnumerator TransitionOfBucklePosition1(){
		// Set before the first yield, so a second click on the next frame already finds the
		// sequence running.
		coroutineCheck=1;
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		while (t < 1.0f) {
			t += Time.deltaTime * (Time.timeScale / 1f);
			transform.localPosition = Vector3.Lerp (startingPos, bucklePositionOne.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp (startingRotation, bucklePositionOne.transform.localRotation, t);
			cam.transform.LookAt (transform);
			yield return 0;
		}
		
		// Each step starts the next one when it ends, so the steps run strictly in order and only
		// one runs at a time.
		StartCoroutine(TransitionOfBucklePosition2());	
	}

	// Update is called once per frame
	void Update () {
		
		
		
		
		if(Input.GetMouseButtonDown(0)){
			if(cam.activeSelf){
				Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if(collider.Raycast(ray,out hit,100.0f))
				{
					// The click must hit this object, the secretary camera handler must be at
					// stage 6 and the first sequence must not have started.
					if(hit.collider.gameObject == this.gameObject && SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck==6 && coroutineCheck==0){
					audio.Play();
					StartCoroutine(TransitionOfBucklePosition1());
					}
				}
			}

		}


		/* SECOND STATE */
		if (BuckleAroundPipesColliderScript.objectwhat==2 && PistolBuckleScript.coroutineCheck1==0) {
			// Polled every frame; the check on coroutineCheck1 stops the sequence from restarting.
			StartCoroutine(TransitionOfPipesPosition7());
		}

		if (PistolBuckleScript.drawerTwoDoneCheck == 1) {
			pistolBucklePermanent.SetActive(true);		
			// Deactivating this object also ends any coroutine it runs, which is harmless here
			// because the chain has finished.
			this.gameObject.SetActive(false);
		}
	
	}
}
