/*
 * Moves this object through a fixed chain of poses, one smooth transition at a time. Update polls
 * static flags on AnimatorControllerEventHandler and emptyCubeClickScript. It starts a transition
 * only when the matching flag has its expected value and the shared step counter holds the even
 * value the previous transition left. Each coroutine sets the counter odd as it starts and even as
 * it ends, so steps run in order and no two transitions overlap. Start snaps the object to the
 * default pose.
 */
using UnityEngine;
using System.Collections;

public class SecretaryCameraPositionHandlerScript : MonoBehaviour
{
	/// <summary>
	/// Pose applied once in Start. For this marker and every one below, only localPosition and
	/// localRotation are read, and they are copied onto this object's own local transform.
	/// </summary>
	[SerializeField]
    private GameObject cameraPositionDefault;
	/// <summary>
	/// Target of the first step, started from counter 0 when the left lower paddle flag is 1.
	/// </summary>
	[SerializeField]
	private GameObject secondPositionCamera;

	/// <summary>
	/// The three lower drawer targets, started from counters 2, 4 and 6 in that order.
	/// </summary>
	[SerializeField]
	private GameObject drawerOneCameraPosition;
	[SerializeField]
	private GameObject drawerTwoCameraPosition;
	[SerializeField]
	private GameObject drawerThreeCameraPosition;

	/// <summary>
	/// Reached from counter 8 once the clock rotation flag is 8.
	/// </summary>
	[SerializeField]
	private GameObject PicPuzzlePosition;

	/// <summary>
	/// Reached from counter 10 when emptyCubeClickScript.emptyCubeStateValue is 13.
	/// </summary>
	[SerializeField]
	private GameObject UpperFrontPosition;

	/// <summary>
	/// Right drawer targets for counters 12, 14 and 16; the 'Top' marker below follows from counter
	/// 18.
	/// </summary>
	[SerializeField]
	private GameObject UpperRightDrawerC1Position;
	[SerializeField]
	private GameObject UpperRightDrawerC2Position;
	[SerializeField]
	private GameObject UpperRightDrawerC3Position;
	[SerializeField]
	private GameObject UpperRightDrawersTopPosition;

	/// <summary>
	/// Left drawer targets for counters 20, 22 and 24.
	/// </summary>
	[SerializeField]
	private GameObject UpperLeftDrawerC1TopPosition;
	[SerializeField]
	private GameObject UpperLeftDrawerC2TopPosition;
	[SerializeField]
	private GameObject UpperLeftDrawerC3TopPosition;
	/// <summary>
	/// Final target, started from counter 26. No branch in Update accepts the 28 this step leaves,
	/// so the chain ends here.
	/// </summary>
	[SerializeField]
	private GameObject AlasLastPosition;

	/// <summary>
	/// Step counter for the whole chain. An even value from 0 to 28 means a step is finished, and
	/// an odd value means its transition is running. It is static, so all instances share one
	/// value, and Start does not reset it.
	/// </summary>
	public static int secondPositionCoroutineCheck;
	public static int thirdPositionCoroutineCheck;

	/// <summary>
	/// Sets how many frames a move takes. Each frame t grows by deltaTime times timeScale/2.5. At
	/// timeScale 1 and 50 frames per second, that is 0.02 × 0.4 = 0.008 a frame, so 125 frames or
	/// 2.5 s. Because deltaTime is already scaled, timeScale counts twice: at 0.5 the move takes
	/// four times as many frames.
	/// </summary>
	private float transitionDuration = 2.5f;

	/// <summary>
	/// Last step, counter 27 to 28. Every transition here has this shape: fix the start pose once,
	/// then each frame blend from it toward the target's current local pose by t.
	/// </summary>
	IEnumerator TransitionOfCameraToUpperLeftDrawerTopFocus(){
		// Set before the first yield, so the counter turns odd as soon as StartCoroutine returns.
		// Update's check for 26 then fails, and this coroutine is not started again.
		secondPositionCoroutineCheck = 27;
		float t = 0.0f;
		// Only the start pose is fixed here. The target is re-read every frame, so a marker that
		// moves during the transition is still reached at the end.
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;

		while(t<1.0f){
			t += Time.deltaTime * (Time.timeScale/transitionDuration);

			// Vector3.Lerp and Quaternion.Lerp clamp t to 1, so on the frame where t passes 1 the
			// object lands exactly on the target.
			transform.localPosition = Vector3.Lerp(startingPos, AlasLastPosition.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, AlasLastPosition.transform.localRotation, t);
			// Waits one frame before the next blend step.
			yield return 0;
		}

		// The even value marks this step finished.
		secondPositionCoroutineCheck = 28;
	}

	/// <summary>
	/// Counter 25 to 26, started from 24 when upperLeftDrawerC3 is 20.
	/// </summary>
	IEnumerator TransitionOfCameraToUpperLeftDrawerC3TopFocus(){
		secondPositionCoroutineCheck = 25;
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;

		while(t<1.0f){
			t += Time.deltaTime * (Time.timeScale/transitionDuration);

			transform.localPosition = Vector3.Lerp(startingPos, UpperLeftDrawerC3TopPosition.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, UpperLeftDrawerC3TopPosition.transform.localRotation, t);
			yield return 0;
		}

		secondPositionCoroutineCheck = 26;
	}
	/// <summary>
	/// Counter 23 to 24, started from 22 when upperLeftDrawerC2 is 19.
	/// </summary>
	IEnumerator TransitionOfCameraToUpperLeftDrawerC2TopFocus(){
		secondPositionCoroutineCheck = 23;
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;

		while(t<1.0f){
			t += Time.deltaTime * (Time.timeScale/transitionDuration);

			transform.localPosition = Vector3.Lerp(startingPos, UpperLeftDrawerC2TopPosition.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, UpperLeftDrawerC2TopPosition.transform.localRotation, t);
			yield return 0;
		}

		secondPositionCoroutineCheck = 24;
	}
	/// <summary>
	/// Counter 21 to 22, started from 20 when upperLeftDrawerC1 is 18.
	/// </summary>
	IEnumerator TransitionOfCameraToUpperLeftDrawerC1TopFocus(){
		secondPositionCoroutineCheck = 21;
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;

		while(t<1.0f){
			t += Time.deltaTime * (Time.timeScale/transitionDuration);

			transform.localPosition = Vector3.Lerp(startingPos, UpperLeftDrawerC1TopPosition.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, UpperLeftDrawerC1TopPosition.transform.localRotation, t);
			yield return 0;
		}

		secondPositionCoroutineCheck = 22;
	}

	/// <summary>
	/// Counter 19 to 20, started from 18 when upperRightSlideDown is 22.
	/// </summary>
	IEnumerator TransitionOfCameraToUpperRightDrawersTopFocus(){
		secondPositionCoroutineCheck = 19;
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;

		while(t<1.0f){
			t += Time.deltaTime * (Time.timeScale/transitionDuration);

			transform.localPosition = Vector3.Lerp(startingPos, UpperRightDrawersTopPosition.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, UpperRightDrawersTopPosition.transform.localRotation, t);
			yield return 0;
		}

		secondPositionCoroutineCheck = 20;
	}

	/// <summary>
	/// Counter 17 to 18, started from 16.
	/// </summary>
	IEnumerator TransitionOfCameraToUpperRightDrawerC3Focus(){
		secondPositionCoroutineCheck = 17;
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;

		while(t<1.0f){
			t += Time.deltaTime * (Time.timeScale/transitionDuration);

			transform.localPosition = Vector3.Lerp(startingPos, UpperRightDrawerC3Position.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, UpperRightDrawerC3Position.transform.localRotation, t);
			yield return 0;
		}

		secondPositionCoroutineCheck = 18;
	}
	/// <summary>
	/// Counter 15 to 16, started from 14.
	/// </summary>
	IEnumerator TransitionOfCameraToUpperRightDrawerC2Focus(){
		secondPositionCoroutineCheck = 15;
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;

		while(t<1.0f){
			t += Time.deltaTime * (Time.timeScale/transitionDuration);

			transform.localPosition = Vector3.Lerp(startingPos, UpperRightDrawerC2Position.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, UpperRightDrawerC2Position.transform.localRotation, t);
			yield return 0;
		}

		secondPositionCoroutineCheck = 16;
	}

	/// <summary>
	/// Counter 13 to 14, started from 12.
	/// </summary>
	IEnumerator TransitionOfCameraToUpperRightDrawerC1Focus(){
		secondPositionCoroutineCheck = 13;
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;

		while(t<1.0f){
			t += Time.deltaTime * (Time.timeScale/transitionDuration);

			transform.localPosition = Vector3.Lerp(startingPos, UpperRightDrawerC1Position.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, UpperRightDrawerC1Position.transform.localRotation, t);
			yield return 0;
		}

		secondPositionCoroutineCheck = 14;
	}

	/// <summary>
	/// Counter 11 to 12, started from 10 by the empty-cube state.
	/// </summary>
	IEnumerator TransitionOfCameraToUpperFrontFocus(){
		secondPositionCoroutineCheck = 11;
		
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;

		while(t<1.0f){
			t += Time.deltaTime * (Time.timeScale/transitionDuration);

			transform.localPosition = Vector3.Lerp(startingPos, UpperFrontPosition.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, UpperFrontPosition.transform.localRotation, t);
			yield return 0;
		}


		secondPositionCoroutineCheck = 12;
	}

	/// <summary>
	/// Counter 9 to 10, started from 8 by the clock flag.
	/// </summary>
	IEnumerator TransitionOfCameraToPicPuzzleFocus(){
		secondPositionCoroutineCheck = 9;

		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;

		while(t<1.0f){
			t += Time.deltaTime * (Time.timeScale/transitionDuration);

			transform.localPosition = Vector3.Lerp(startingPos, PicPuzzlePosition.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, PicPuzzlePosition.transform.localRotation, t);
			yield return 0;
		}

		secondPositionCoroutineCheck = 10;
	}


	/// <summary>
	/// Counter 7 to 8, the last of the lower drawer steps.
	/// </summary>
	IEnumerator TransitionOfCameraToLowerDrawerThreeFocus(){
		secondPositionCoroutineCheck = 7;
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;

		while(t<1.0f){
			t += Time.deltaTime * (Time.timeScale/transitionDuration);

			transform.localPosition = Vector3.Lerp(startingPos, drawerThreeCameraPosition.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, drawerThreeCameraPosition.transform.localRotation, t);
			yield return 0;
		}

		secondPositionCoroutineCheck = 8;
	}
	/*
	* For bottom drawers start
	*/
	IEnumerator TransitionOfCameraToSecondPosition(){
		// The first step of the chain: counter 1 while moving, 2 when done.
		secondPositionCoroutineCheck = 1;
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;

		while(t<1.0f){
			t += Time.deltaTime * (Time.timeScale/transitionDuration);

			transform.localPosition = Vector3.Lerp(startingPos, secondPositionCamera.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, secondPositionCamera.transform.localRotation, t);
			yield return 0;
		}

		secondPositionCoroutineCheck = 2;
	}
	
	/// <summary>
	/// Counter 3 to 4, started from 2.
	/// </summary>
	IEnumerator TransitionOfCameraToLowerDrawerOneFocus(){
		secondPositionCoroutineCheck = 3;
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;

		while(t<1.0f){
			t += Time.deltaTime * (Time.timeScale/transitionDuration);

			transform.localPosition = Vector3.Lerp(startingPos, drawerOneCameraPosition.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, drawerOneCameraPosition.transform.localRotation, t);
			yield return 0;
		}
		secondPositionCoroutineCheck = 4;
	}

	/// <summary>
	/// Counter 5 to 6, started from 4.
	/// </summary>
	IEnumerator TransitionOfCameraToLowerDrawerTwoFocus(){
		secondPositionCoroutineCheck = 5;
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;

		while(t<1.0f){
			t += Time.deltaTime * (Time.timeScale/transitionDuration );

			transform.localPosition = Vector3.Lerp(startingPos, drawerTwoCameraPosition.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, drawerTwoCameraPosition.transform.localRotation, t);
			yield return 0;
		}

		secondPositionCoroutineCheck = 6;
	}
	/*
	* for bottom draweres end
	*/



	// Use this for initialization
	void Start () {
		// Snaps to the default pose with no blend and leaves the step counter as it is.
		transform.localPosition = cameraPositionDefault.transform.localPosition;
		transform.localRotation = cameraPositionDefault.transform.localRotation;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Each branch pairs a flag value with the even counter the previous step left. The
		// coroutine it starts makes the counter odd at once, so the branch stops matching while
		// the move runs, and only one transition runs at a time.
		if(AnimatorControllerEventHandler.leftLowerPaddleEventOutput == 1 && secondPositionCoroutineCheck == 0)
		{
			StartCoroutine(TransitionOfCameraToSecondPosition());
		}

		if(AnimatorControllerEventHandler.lowerDrawerC1EventOutput == 2 && secondPositionCoroutineCheck == 2)
		{
			StartCoroutine(TransitionOfCameraToLowerDrawerOneFocus());
		}

		if(AnimatorControllerEventHandler.lowerDrawerC2EventOutput == 3 && secondPositionCoroutineCheck == 4)
		{
			StartCoroutine(TransitionOfCameraToLowerDrawerTwoFocus());
		}

		if(AnimatorControllerEventHandler.lowerDrawerC3EventOutput == 4 && secondPositionCoroutineCheck == 6)
		{
			StartCoroutine(TransitionOfCameraToLowerDrawerThreeFocus());
		}

		// Needs the counter at 8 as well as the clock flag, so the lower drawer steps must finish
		// before the clock event can move the object.
		if(AnimatorControllerEventHandler.clockRotationDoneEventOutput == 8 && secondPositionCoroutineCheck == 8){
			StartCoroutine(TransitionOfCameraToPicPuzzleFocus());
		}

		// This step is released by the puzzle-cube state value, not by an animator flag.
		if(emptyCubeClickScript.emptyCubeStateValue == 13 && secondPositionCoroutineCheck == 10){
			StartCoroutine(TransitionOfCameraToUpperFrontFocus());
		}



		if(AnimatorControllerEventHandler.upperRightDrawerC1 == 15 && secondPositionCoroutineCheck == 12){
			StartCoroutine(TransitionOfCameraToUpperRightDrawerC1Focus());
		}
		if(AnimatorControllerEventHandler.upperRightDrawerC2 == 16 && secondPositionCoroutineCheck == 14){
			StartCoroutine(TransitionOfCameraToUpperRightDrawerC2Focus());
		}
		if(AnimatorControllerEventHandler.upperRightDrawerC3 == 17 && secondPositionCoroutineCheck == 16){
			StartCoroutine(TransitionOfCameraToUpperRightDrawerC3Focus());
		}
		// Each flag has its own value: the right slide-down flag is compared with 22, and the left
		// drawer flags below with 18 to 20.
		if(AnimatorControllerEventHandler.upperRightSlideDown == 22 && secondPositionCoroutineCheck == 18){
			StartCoroutine(TransitionOfCameraToUpperRightDrawersTopFocus());
		}


		if(AnimatorControllerEventHandler.upperLeftDrawerC1 == 18 && secondPositionCoroutineCheck == 20){
			StartCoroutine(TransitionOfCameraToUpperLeftDrawerC1TopFocus());
		}
		if(AnimatorControllerEventHandler.upperLeftDrawerC2 == 19 && secondPositionCoroutineCheck == 22){
			StartCoroutine(TransitionOfCameraToUpperLeftDrawerC2TopFocus());
		}
		if(AnimatorControllerEventHandler.upperLeftDrawerC3 == 20 && secondPositionCoroutineCheck == 24){
			StartCoroutine(TransitionOfCameraToUpperLeftDrawerC3TopFocus());
		}
		if(AnimatorControllerEventHandler.upperLeftSlideDown == 21 && secondPositionCoroutineCheck == 26){
			StartCoroutine(TransitionOfCameraToUpperLeftDrawerTopFocus());
		}
	}
}
