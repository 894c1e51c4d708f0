/*
 * Runs a swimming intro: after StartUserControlling turns the Animator off, Update moves
 * WaterCamera toward a fixed point while bobbing it across WaterPlane, with sounds at each
 * crossing and at the top. Passing a z limit stops control and plays a fall clip.
 * SetPersonFallState then waits for a tap on the third-person model to stand it up, and the skip
 * button fades to the main menu.
 */
using UnityEngine;
using System.Collections;

public class PersonAnimationController : MonoBehaviour {
	public GameObject WaterCamera;
	public Animator ThirdPersonAnimator;
	bool bUserControlling = false;

	/// <summary>
	/// Target point WaterCamera drifts toward during the swim; MoveTowards never overshoots it.
	/// </summary>
	private Vector3 toPos = new Vector3(404.5f, 30.6f, 459.8f);
	public GameObject WaterPlane;
	public EasyButton SwimingButton;
	public EasyButton SkipButton;
	public GameObject FirstPersonObject;

	public float SwimingHeight_OverWater = 1.0f;
	public float SwimingHeight_UnderWater = 1.0f;
	public float UpdownSpeed = 2.0f;
	public bool IsUpState = true;
	public bool IsOverWater = false;
	public float camera_updown_speed = 1.0f;
	float CurrentMoveSpeed = 0;

	public MainMenuUIController gameUIController;
	public AudioSource breathAudio;
	public AudioSource diveInAudio;
	public AudioSource diveOutAudio;
	public AudioSource swimAudio;

	public AudioSource islandIntroAudio;

	public GameObject underwater_Plant;

	/// <summary>
	/// Guards the end sequence so crossing the z limit starts SwimingEndProcess only once.
	/// </summary>
	bool fadeOuting = false;
	bool DivedOnce = false;
	bool IsPersonFallState = false;
	public GameObject PersonFallCameraPos;

	// Use this for initialization
	void Start ()
	{
		bUserControlling = false;
		CurrentMoveSpeed = 1.0f;

		SwimingButton.enable = false;
		SkipButton.enable = false;

		fadeOuting = false;

		if (underwater_Plant != null)
			underwater_Plant.SetActive (true);
	}

	public void SetWaterTransparent() {
		if (WaterPlane != null)
			WaterPlane.SendMessage ("SetTransparent", 0.79f);
	}

	// Update is called once per frame
	void Update () {
		if (bUserControlling) {
			WaterCamera.transform.position = Vector3.MoveTowards( WaterCamera.transform.position, toPos, CurrentMoveSpeed * Time.deltaTime );

			Vector3 curpos = WaterCamera.transform.position;
			// Bob cycle example: water at y 0, SwimingHeight_OverWater 1, UpdownSpeed 2; rising to
			// y 1 plays the breath sound and sets speed -2, and sinking to y -1 with
			// SwimingHeight_UnderWater 1 flips it to +3, so the camera climbs faster than it
			// sinks.
			if (IsUpState && camera_updown_speed > 0) {
				if( curpos.y - WaterPlane.transform.position.y >= SwimingHeight_OverWater )
				{
					SwimTopOverWater();
					IsUpState = !IsUpState;

					camera_updown_speed = -UpdownSpeed;

					if( Debug.isDebugBuild)
						Debug.Log("down camera");
				}
			}

			if( !IsUpState && camera_updown_speed < 0)
			{
				if( curpos.y - WaterPlane.transform.position.y <= -SwimingHeight_UnderWater )
				{
					IsUpState = !IsUpState;

					camera_updown_speed = UpdownSpeed * 1.5f;
					DivedOnce = true;

					if( Debug.isDebugBuild)
						Debug.Log("up camera");

				}
			}

			// IsOverWater flips on each crossing of the plane's height, so DiveIn or DiveOut plays
			// once per crossing rather than every frame on one side.
			if( curpos.y < WaterPlane.transform.position.y && IsOverWater)
			{
				DiveIn();
				IsOverWater = false;
			}

			if( curpos.y > WaterPlane.transform.position.y && !IsOverWater)
			{
				DiveOut();
				IsOverWater = true;
			}

			curpos.y += camera_updown_speed * Time.deltaTime;
			WaterCamera.transform.position = curpos;

			if( WaterCamera.transform.position.z < 481 )
			{
				if( !fadeOuting )
				{
					fadeOuting = true;

					SkipButton.enable = false;
					SwimingButton.enable = false;
					SwimingButton.gameObject.SetActive (false);

					StartCoroutine( SwimingEndProcess() );
				}
			}
			else
			{
				// The swim button is read only before the z limit is passed and only while
				// enabled, which SwimingProcess clears for its two seconds.
				if(    SwimingButton.enable && SwimingButton.buttonState == EasyButton.ButtonState.Down )
				{
					SwimingTapped();
				}
			}
		}

		// Checked outside the user-control block, so skip works whenever the button reads Down.
		if( SkipButton.buttonState == EasyButton.ButtonState.Down)
		{
			ThirdPersonSwimingEnd();
		}

		// After SetPersonFallState, a click or tap whose ray hits the third-person model's
		// collider clears the fall state and starts the forced standing sequence.
		if (IsPersonFallState) {
			if (Input.GetMouseButtonDown(0)) {
				Ray ray = WaterCamera.GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;

				if (Physics.Raycast(ray, out hit)) {
					if( hit.collider.gameObject == ThirdPersonAnimator.gameObject )
					{
						IsPersonFallState = false;
						SetPersonStandingState_Force();
					}
				}
			}
		}
	}

	private void DiveOut()
	{
		if( Debug.isDebugBuild)
			Debug.Log ("DiveOut");

		if( diveOutAudio != null )
			diveOutAudio.Play ();

		if( swimAudio != null )
			swimAudio.Play ();
	}

	private void DiveIn()
	{
		if( Debug.isDebugBuild)
			Debug.Log ("DiveIn");

		if( diveInAudio != null )
			diveInAudio.Play ();

		if( swimAudio != null )
			swimAudio.Play ();
	}

	private void SwimTopOverWater()
	{
		if( Debug.isDebugBuild)
			Debug.Log ("SwimTopOverWater");

		if (breathAudio != null)
			breathAudio.Play ();
	}

	public void StartUserControlling()
	{
		if( Debug.isDebugBuild)
			Debug.Log ("StartUserControlling ----- ");

		// Turned off for the user-controlled swim; SwimingEndProcess turns it back on to play the
		// fall clip.
		gameObject.GetComponent<Animator> ().enabled = false;

		SwimingButton.enable = true;
		SkipButton.enable = true;

		bUserControlling = true;
	}

	public void SwimingTapped()
	{
		SwimingButton.enable = false;

		StartCoroutine (SwimingProcess ());
	}

	IEnumerator SwimingProcess()
	{
		// The button disabled in SwimingTapped plus this timed reset keep taps from stacking;
		// speed returns to 1 after two seconds.
		CurrentMoveSpeed = 3.0f;

		yield return new WaitForSeconds (2.0f);

		CurrentMoveSpeed = 1.0f;
		SwimingButton.enable = true;

		yield return null;
	}

	IEnumerator SwimingEndProcess()
	{
		StartFadeOut ();

		yield return new WaitForSeconds(4.0f);

		bUserControlling = false;
		SkipButton.enable = false;
		SwimingButton.enable = false;

		gameObject.GetComponent<Animator> ().enabled = true;
		gameObject.GetComponent<Animator> ().CrossFade ("PersonFall", 0.0f);

		Singleton<FlurryEventManager>.Instance.logEvent( GameConstant.STR_FE_INTRO_Swimming + "_complete", false );

		yield return null;
	}

	public void SetPersonFallState()
	{
		ThirdPersonAnimator.CrossFade("FallState", 0.0f);
		ScreenFader.GetInstance().OpenScene( null );
		IsPersonFallState = true;
	}

	public void SetPersonStandingState()
	{
		StartCoroutine (StartPersonStanding ());
	}

	public void SetPersonStandingState_Force()
	{
		StartCoroutine (SetPersonStandingState_Force_Co ());
	}


	IEnumerator SetPersonStandingState_Force_Co()
	{
		// The Animator stays off while the 1.5 s iTween move and turn toward PersonFallCameraPos
		// run, and the 1.8 s wait re-enables it only after they end.
		this.GetComponent<Animator> ().enabled = false;
		yield return null;

		iTween.MoveTo(WaterCamera.gameObject, iTween.Hash("position", PersonFallCameraPos.transform.position, "easeType", "easeInQuart", "time", 1.5f));
		iTween.RotateTo(WaterCamera.gameObject, iTween.Hash("rotation", PersonFallCameraPos.transform.eulerAngles, "easeType", "easeInQuart", "time", 1.5f));

		yield return new WaitForSeconds (1.8f);

		this.GetComponent<Animator> ().enabled = true;
		ThirdPersonAnimator.CrossFade("Standing", 0.0f);
		gameObject.GetComponent<Animator> ().CrossFade ("ZoomToFirstPerson", 0.0f);
	}

	public void StartFadeOut()
	{
	}

	/// <summary>
	/// Unforced standing path: 1 s before the standing clip, then 1.5 s before the zoom to first
	/// person.
	/// </summary>
	IEnumerator StartPersonStanding()
	{
		yield return new WaitForSeconds (1.0f);

		ThirdPersonAnimator.CrossFade("Standing", 0.0f);

		yield return new WaitForSeconds (1.5f);

		gameObject.GetComponent<Animator> ().CrossFade ("ZoomToFirstPerson", 0.0f);
	}

	public void ThirdPersonSwimingEnd()
	{
		SkipButton.enable = false;
		SwimingButton.enable = false;

		Singleton<FlurryEventManager>.Instance.logEvent( GameConstant.STR_FE_INTRO_Swimming + "_skip", false );

		ScreenFader.GetInstance().CloseSceneWithBlack(OpenMainMenuScene);
	}

	public void OpenMainMenuScene()
	{
		GameSetting.IsMainMenuFromIntro = true;

		// Uses the HUD's IntroLoadingController to load the main menu when present; with no
		// HUDRoot object or no such component it loads the main menu scene directly.
		GameObject objHUD = GameObject.FindGameObjectWithTag("HUDRoot");

		if( objHUD == null )
		{
			Application.LoadLevel (GameConstant.STR_SCENE_MAINMENU);
			return;
		}

		IntroLoadingController temp = objHUD.GetComponent<IntroLoadingController>();

		if( temp != null )
		{
			temp.StartLoadMainMenu();
		}else{
			Application.LoadLevel (GameConstant.STR_SCENE_MAINMENU);
		}
	}
}
