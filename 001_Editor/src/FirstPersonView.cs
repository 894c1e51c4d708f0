/*
 * Runs a touch-screen first-person player and decides which camera and on-screen controls are
 * visible. Each frame, Update first blends ambient music volumes from static sequence flags, then
 * either drives walking and looking or switches to the close-up camera of the first static flag
 * set, hiding the controls while it is shown. TouchAndDrag turns touches on GUITexture buttons
 * into movement flags and a look axis, and Move reads them to turn the camera and drive the
 * CharacterController. FixedUpdate starts the lava and block sequences by distance, and OnGUI
 * fades full-screen overlays through the shared static opacity. Start must size the buttons with
 * ScaleTextures before AlignButtons reads those sizes.
 */
using UnityEngine;

public class FirstPersonView:MonoBehaviour {

	private float horizontalrotationaxis,rotationspeed,verticalrotationaxis,updownrange,forwardmovement,sidemovement,verticalvelocity,playerspeed,inputradius,uiwidth,uiheight,scaledresx,scaledresy,airtime;
	/// <summary>
	/// Alpha of the full-screen overlays drawn in OnGUI. It falls by 0.25 per second, so the 0.75
	/// set by OnEnable or by fall damage in Move fades to zero in 3 seconds. Being static, every
	/// instance shares it.
	/// </summary>
	public static float  opacity;
	/// <summary>
	/// Of these values, ScaleTextures reads initialresx as the reference width that pixel insets
	/// are scaled against.
	/// </summary>
	private float alpha=0.5f,initialresx=2048,initialresy=1536,buttonscale1x=66,buttonscale1y=27,buttonscale2x=132,buttonscale2y=55,buttonscale3x=198,buttonscale3y=82,fontscale1=17,fontscale1x=31,fontscale1y=3,fontscale2=34,fontscale2x=62,fontscale2y=7,fontscale3=51,fontscale3x=97,fontscale3y=12;
	/// <summary>
	/// Finger ids, not touch indices; -1 means no finger holds the look pad.
	/// </summary>
	private int mouseinputtouchindex=-1,movetouchindex=-1;
	private Color buttoncolor,textcolor,col;
	private Vector3 speed,localrotation;
	/// <summary>
	/// mouseinputinitialtouchposition is the look pad's home in viewport units (0 to 1), captured
	/// at the end of AlignButtons. axisinput is the pad's offset divided by inputradius, so its
	/// length never exceeds 1.
	/// </summary>
	private Vector2 currenttouchposition,mouseinputinitialtouchposition,axisinput;
	private CharacterController charactercontroller;
	/// <summary>
	/// Default, which OnEnable calls, runs SetActive on the control and camera objects without null
	/// checks, so they must be assigned before the component is enabled.
	/// </summary>
	public GameObject mouseinput,holder,move,darrow,strafelarrow,straferarrow,larrow,rarrow,rotationArrows,fpcam,chcam,chroamcam,ch2cam,ch2roamcam,lockchcam,aimcam,aim2cam,bkcam,scrlcam,cryptexcam,cryptexdoorcam,chestllcamera,chest3dcamera,iqboxcamera,tiltboxcamera,oddevenboxcamera,tablecamera,jarpotcamera,bwcamera,wpcamera,mnrcamera,ebcamera,eyecamera,roslyncamera,newchcamera,scaredoorcamera,backbutton;
	/// <summary>
	/// Written by TouchAndDrag and read by Move; they stay true only while a touch is over the
	/// matching button.
	/// </summary>
	private bool mouseinputselected,movefrontselected,movebackselected,moveleftselected,moverightselected,moveLeftUpperSelected,moveLeftLowerSelected,moveRightUpperSelected,moveRightLowerSelected;
	private int i;
	/// <summary>
	/// Objects shown when the block and puzzle sequences start in Update, and hidden again by
	/// Default.
	/// </summary>
	public GameObject[] block,blockad;
	public GameObject fcam;
	public GameObject lavatrigger,lavaobjects,blocktrigger,blockobjects,puzzlecam,inventorypopup,destroyer,compasspopup;
	/// <summary>
	/// Set from other scripts. Update tests the sequence flags before any camera flag, and the
	/// camera flags in a fixed order, so when two are true the one tested first wins. playerhurt
	/// starts the tex2 fade in OnGUI.
	/// </summary>
	public static bool staticam,chestcam,chestroamcam,chest2cam,chest2roamcam,lockchestcam,chestllcam,chest3dcam,tiltboxcam,oddevenboxcam,switchaimcam,switchaim2cam,bookcam,tablecam,jarpotcam,scrollcam,iqboxcam,cryptex,cryptexdoor,bwcam,wpcam,mnrcam,ebcam,eyecam,roslyncam,newchcam,lavasequence,blocksequence,puzzlesequence,scaredoorsequence,playerhurt,liftcube,levertapped;
	public Texture2D tex,tex2;
	/// <summary>
	/// True while the OnEnable fade-in overlay is drawing; OnGUI clears it when opacity reaches
	/// zero.
	/// </summary>
	private bool transit;
	/// <summary>
	/// One-shot guard so FixedUpdate hides the two compasses only the first time the player is near
	/// the lava trigger.
	/// </summary>
	public bool fixCompass;
	public GameObject fpCompass,lavaCompass,megabook;
	public AudioSource Amb1,Amb5,Amb4,Amb3;
	/// <summary>
	/// While true, Update's default ambience branch is skipped. Entering the block sequence sets
	/// it.
	/// </summary>
	public static bool ideaSoundPlay;

	/// <summary>
	/// Sets the movement constants, sizes and places the touch controls, and clears the static view
	/// flags. Static fields outlive a scene reload, so they are cleared here.
	/// </summary>
	void Start () {
		playerspeed=1.5f;
		rotationspeed=40.0f;
		updownrange=60.0f;
		verticalvelocity=0.0f;
		verticalrotationaxis=0.0f;
		charactercontroller=GetComponent<CharacterController>();
		localrotation=new Vector3(0,0,0);
		axisinput=new Vector2(0,0);
		// Sizing has to happen before AlignButtons, which positions buttons from the scaled
		// pixelInset widths and heights.
		ScaleTextures(move);
		ScaleTextures(holder);
		ScaleTextures(mouseinput);
		ScaleTextures(darrow);
		ScaleTextures(strafelarrow);
		ScaleTextures(straferarrow);
		ScaleTextures(larrow);
		ScaleTextures(rarrow);
		// GetComponentsInChildren also returns rotationArrows' own Transform; the GUITexture check
		// skips any object that has nothing to scale.
		Transform[] rachildren =rotationArrows.GetComponentsInChildren<Transform>();
		foreach (Transform ra in rachildren) {
			if(ra.gameObject.GetComponent<GUITexture>()!=null){
				ScaleTextures(ra.gameObject);
			}
		}
		AlignButtons();
		// lavasequence and levertapped are cleared only here; ResetStaticVariables does not touch
		// them.
		staticam=false;chestcam=false;bookcam=false;lavasequence=false;levertapped=false;
		ResetStaticVariables();
		// Stores the loaded scene's name in PlayerPrefs under "currentLevel".
		PlayerPrefs.SetString("currentLevel",Application.loadedLevelName);
	}
	/// <summary>
	/// Runs on every enable, not only the first: it restores the first-person view and starts the
	/// tex fade-in, which at 0.25 per second takes 0.75 / 0.25 = 3 seconds.
	/// </summary>
	void OnEnable()
	{

		Default();
			transit=true;
			opacity=0.75f;
	}
	/// <summary>
	/// Lerp with Time.deltaTime as t closes about that fraction of the remaining gap each frame. At
	/// 60 fps roughly 1.7% per frame, so volumes ease toward the target rather than stepping. The
	/// profile's MusicVolume is the target for whichever track is faded in.
	/// </summary>
	void Update(){
		if(lavasequence){
			Amb3.volume=0;
			Amb4.volume=0;
			Amb1.volume=Mathf.Lerp(Amb1.volume,0,Time.deltaTime);
			Amb5.volume=Mathf.Lerp(Amb5.volume,Singleton<ProfileManager>.Instance.userProfile.MusicVolume,Time.deltaTime);
		}
		else if(!lavasequence && !levertapped && !ideaSoundPlay){
			Amb1.volume=Mathf.Lerp(Amb1.volume,Singleton<ProfileManager>.Instance.userProfile.MusicVolume,Time.deltaTime);
			Amb5.volume=Mathf.Lerp(Amb5.volume,0,Time.deltaTime);
			Amb3.volume=0;
			Amb4.volume=0;
		}
		else if(levertapped && !TableBehaviour.tablepuzzleended){
			Amb1.volume=Mathf.Lerp(Amb1.volume,0,Time.deltaTime);
			Amb4.volume=Mathf.Lerp(Amb4.volume,Singleton<ProfileManager>.Instance.userProfile.MusicVolume,Time.deltaTime);
			Amb3.volume=0;
			Amb5.volume=0;
		}
		else if(!lavasequence && levertapped && TableBehaviour.tablepuzzleended)
		{
			Amb1.volume=Mathf.Lerp(Amb1.volume,Singleton<ProfileManager>.Instance.userProfile.MusicVolume,Time.deltaTime);
			Amb4.volume=Mathf.Lerp(Amb4.volume,0,Time.deltaTime);
			Amb3.volume=0;
			Amb5.volume=0;
		}
		// These checks run after the chain above in the same frame, so during the block sequence
		// or after the demon gate opens their Amb1 and Amb3 targets override what the chain just
		// set.
		if(blocksequence){
			Amb1.volume=Mathf.Lerp(Amb1.volume,0,Time.deltaTime);
			Amb3.volume=Mathf.Lerp(Amb3.volume,Singleton<ProfileManager>.Instance.userProfile.MusicVolume,Time.deltaTime);
		}
		if(demongateOpen.OpenGateDemonTunnel){
			Amb3.volume=Mathf.Lerp(Amb3.volume,0,Time.deltaTime);
			Amb1.volume=Mathf.Lerp(Amb1.volume,Singleton<ProfileManager>.Instance.userProfile.MusicVolume,Time.deltaTime);
		}
		// Any active sequence bypasses the camera dispatch and the walk controls below. Only the
		// else-if branches further down handle the sequences.
		if(!lavasequence && !blocksequence && !puzzlesequence && !scaredoorsequence){
			// With the inventory menu or popup open, every control is hidden and no camera flag is
			// acted on.
			if(!DestroyScript.inventorymenuopen && !inventorypopup.activeSelf){
				if(staticam){
					SnapCam();
				}
				else if(chestcam){
					ViewChestCame();
				}
				else if(chestroamcam){
					ViewChestRoamCame();
				}
				else if(chest2cam){
					ViewChest2Cam();
				}
				else if(chest2roamcam){
					ViewChest2RoamCam();
				}
				else if(lockchestcam){
					ViewLockChestCam();
				}
				else if(switchaimcam){
					ViewAimCam();
				}
				else if(switchaim2cam){
					ViewAim2Cam();
				}
				else if(bookcam){
					ViewBookCame();
				}
				else if(scrollcam){
					ViewScrollCam();
				}
				else if(cryptex){
					ViewCryptexCam();
				}
				else if(cryptexdoor){
					ViewCryptexDoorCam();
				}
				else if(chestllcam){
					ViewChestllCam();
				}
				else if(chest3dcam){
					ViewChest3dCam();
				}
				else if(iqboxcam){
					ViewIQBoxCam();
				}
				else if(tiltboxcam){
					ViewTiltBoxCam();
				}
				else if(oddevenboxcam){
					ViewOddEvenBoxCam();
				}
				else if(tablecam){
					ViewTableCam();
				}
				else if(jarpotcam){
					ViewJarPotCam();
				}
				else if(bwcam){
					ViewBWCam();
				}
				else if(wpcam){
					ViewWPCam();
				}
				else if(mnrcam){
					ViewMnrCam();
				}
				else if(ebcam){
					ViewEbCam();
				}
				else if(eyecam){
					ViewEyeCam();
				}
				else if(roslyncam){
					ViewRoslynCam();
				}
				else if(newchcam){
					ViewNewChCam();
				}
				else{
					// Default runs only when one of these controls is hidden, so it fires once on
					// returning from a close-up instead of every frame. While Cutscenes.cutscene
					// stays true, ShutControls hides the controls again, so the pair repeats each
					// frame.
					if(!holder.activeSelf||!move.activeSelf||!mouseinput.activeSelf||!darrow.activeSelf)
					{
						Default();
						if(Cutscenes.cutscene)
						{
							ShutControls();
						}
					}
					// Move runs before TouchAndDrag, so movement uses the button flags read on the
					// previous frame. EnableCharacter disabling the controller stops both.
					if(charactercontroller.enabled)
					{
						Move();
						TouchAndDrag();
					}
				}
			}
			else{
				holder.SetActive(false);
				move.SetActive(false);
				mouseinput.SetActive(false);
				darrow.SetActive(false);
				strafelarrow.SetActive(false);
				straferarrow.SetActive(false);
				megabook.SetActive(false);
				rotationArrows.SetActive(false);
			}
		}
		else if(lavasequence)
		{
			if(fpcam.activeSelf)
			{
				fpcam.SetActive(false);
				lavaobjects.SetActive(true);
				mouseinput.SetActive(false);
				darrow.SetActive(false);
				strafelarrow.SetActive(false);
				straferarrow.SetActive(false);
				holder.SetActive(false);
				move.SetActive(true);
				larrow.SetActive(true);
				rarrow.SetActive(true);
				megabook.SetActive(false);
				rotationArrows.SetActive(true);
			}
		}
		else if(blocksequence)
		{
			if(fpcam.activeSelf)
			{
				// Setting ideaSoundPlay stops the default ambience branch from raising Amb1 again.
				ideaSoundPlay = true;
				fpcam.SetActive(false);
				blockobjects.SetActive(true);
				mouseinput.SetActive(false);
				darrow.SetActive(false);
				strafelarrow.SetActive(false);
				straferarrow.SetActive(false);
				holder.SetActive(false);
				move.SetActive(true);
				larrow.SetActive(true);
				rarrow.SetActive(true);
				megabook.SetActive(false);
				rotationArrows.SetActive(true);
				foreach(GameObject mov1 in block){
					mov1.SetActive(true);
				}
			}
		}
		else if(puzzlesequence)
		{
			// Once the puzzle reports completion the flag is cleared. On a later frame with no
			// camera flag set, the normal branch sees the hidden controls and calls Default.
			if(AD1099Script.puzzlecomplete){
				puzzlesequence = false;
			}
			if(fpcam.activeSelf)
			{
				fpcam.SetActive(false);
				puzzlecam.SetActive(true);
				mouseinput.SetActive(false);
				darrow.SetActive(false);
				strafelarrow.SetActive(false);
				straferarrow.SetActive(false);
				holder.SetActive(false);
				move.SetActive(true);
				larrow.SetActive(true);
				rarrow.SetActive(true);
				megabook.SetActive(false);
				rotationArrows.SetActive(true);
				foreach(GameObject mov1 in blockad){
					mov1.SetActive(true);
				}
			}
		}
		else if(scaredoorsequence)
		{
			// Unlike the other sequences, the move button and side arrows stay hidden here and
			// only scaredoorcamera is turned on.
			if(fpcam.activeSelf)
			{
				fpcam.SetActive(false);
				mouseinput.SetActive(false);
				move.SetActive(false);
				darrow.SetActive(false);
				strafelarrow.SetActive(false);
				straferarrow.SetActive(false);
				holder.SetActive(false);
				megabook.SetActive(false);
				rotationArrows.SetActive(false);
				scaredoorcamera.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Restores the walking state. The touch controls are shown, every close-up camera is turned
	/// off, and fpcam is turned on at depth 0. The back button and both block sets are hidden.
	/// </summary>
	void Default(){
		holder.SetActive(true);
		move.SetActive(true);
		darrow.SetActive(true);
		mouseinput.SetActive(true);
		strafelarrow.SetActive(true);
		straferarrow.SetActive(true);
		rotationArrows.SetActive(true);
		megabook.SetActive(true);
		fcam.SetActive(false);chcam.SetActive(false);chroamcam.SetActive(false);ch2cam.SetActive(false);ch2roamcam.SetActive(false);lockchcam.SetActive(false);aimcam.SetActive(false);aim2cam.SetActive(false);bkcam.SetActive(false);scrlcam.SetActive(false);cryptexcam.SetActive(false);cryptexdoorcam.SetActive(false);chestllcamera.SetActive(false);chest3dcamera.SetActive(false);iqboxcamera.SetActive(false);oddevenboxcamera.SetActive(false);tiltboxcamera.SetActive(false);tablecamera.SetActive(false);jarpotcamera.SetActive(false);bwcamera.SetActive(false);wpcamera.SetActive(false);mnrcamera.SetActive(false);ebcamera.SetActive(false);eyecamera.SetActive(false);roslyncamera.SetActive(false);newchcamera.SetActive(false);
		fpcam.SetActive(true);
		fpcam.camera.depth=0.0f;
		backbutton.SetActive(false);
		foreach(GameObject mov1 in block){
			mov1.SetActive(false);
		}
		foreach(GameObject mov2 in blockad){
			mov2.SetActive(false);
		}
	}
	/// <summary>
	/// Hides the same controls Default shows but leaves the cameras alone.
	/// </summary>
	void ShutControls(){
		holder.SetActive(false);move.SetActive(false);mouseinput.SetActive(false);darrow.SetActive(false);
		strafelarrow.SetActive(false);straferarrow.SetActive(false);rotationArrows.SetActive(false);
		megabook.SetActive(false);
	}
	/// <summary>
	/// Clears the camera-selection flags and AD1099Script.puzzlecomplete. Sequence flags other than
	/// those cleared in Start are left as they are.
	/// </summary>
	void ResetStaticVariables(){
		staticam=false;chestcam=false;chestroamcam=false;chest2cam=false;chest2roamcam=false;lockchestcam=false;
		chestllcam=false;chest3dcam=false;tiltboxcam=false;oddevenboxcam=false;switchaimcam=false;switchaim2cam=false;bookcam=false;tablecam=false;
		jarpotcam=false;scrollcam=false;iqboxcam=false;cryptex=false;cryptexdoor=false;bwcam=false;wpcam=false;mnrcam=false;ebcam=false;eyecam=false;
		roslyncam=false;AD1099Script.puzzlecomplete=false;
	}

	/// <summary>
	/// Distances are in world units. Getting within 5 of a trigger starts its sequence. Nothing in
	/// this class clears lavasequence or blocksequence afterwards.
	/// </summary>
	void FixedUpdate(){
		if(Vector3.Distance(lavatrigger.transform.position,transform.position)<5f){
			if(!lavasequence)
			{
				lavasequence=true;
			}
			if(!fixCompass){
				fixCompass = true;
				fpCompass.SetActive(false);
				lavaCompass.SetActive(false);
			}
		}
		if(Vector3.Distance(blocktrigger.transform.position,transform.position)<5f){
			if(!blocksequence)
			{
				blocksequence=true;
				// Inside the guard, so the ambience change is requested only on the first frame
				// the block sequence starts.
				AmbienceManager.GetInstance().ChangeTunnelLeverTriggerAmbience(true);
			}
		}
	}

	/// <summary>
	/// OnGUI can run several times per frame, once per GUI event, so opacity is lowered only on
	/// Repaint to keep the fade at 0.25 per second. If transit and playerhurt are both true, each
	/// Repaint lowers the shared opacity twice.
	/// </summary>
	void OnGUI(){
		if(transit){
			if (Event.current.type == EventType.Repaint)
				opacity -= 0.25f * Time.deltaTime;
			col = GUI.color;
			col.a = opacity;
			GUI.color = col;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), tex, ScaleMode.StretchToFill, true, 0);
			if(opacity <= 0f)
				transit = false;
		}
		if(playerhurt){
			if (Event.current.type == EventType.Repaint)
				opacity -= 0.25f * Time.deltaTime;
			col = GUI.color;
			col.a = opacity;
			GUI.color = col;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), tex2, ScaleMode.StretchToFill, true, 0);
			if(opacity <= 0f)
				playerhurt = false;
		}
	}

	/// <summary>
	/// Scales a button by Screen.width / initialresx and keeps its aspect ratio, then centres the
	/// inset on the object's position. For example, on a 1024 wide screen a 132 by 55 inset becomes
	/// 1024*132/2048 = 66 wide and 66*55/132 = 27.5 high. A zero inset width gives a NaN height.
	/// Each call rescales the current inset, so calling it twice on one object would shrink it
	/// twice.
	/// </summary>
	private void ScaleTextures(GameObject body){
		scaledresx=Screen.width*body.guiTexture.pixelInset.width/initialresx;
		scaledresy=scaledresx*body.guiTexture.pixelInset.height/body.guiTexture.pixelInset.width;
		body.guiTexture.pixelInset=new Rect(-scaledresx/2,-scaledresy/2,scaledresx,scaledresy);
		Debug.Log(body.gameObject.name+" Scale x "+scaledresx+" Scale y "+scaledresy);
	}
	
	/// <summary>
	/// GUITexture transforms are placed in viewport units, so pixel sizes are turned into screen
	/// fractions first. For example, a 66 by 27.5 holder on a 1024 by 768 screen gives uiwidth ≈
	/// 0.064 and uiheight ≈ 0.036, putting the holder at about (0.936, 0.036). The look controls go
	/// bottom-right and the walk controls bottom-left.
	/// </summary>
	private void AlignButtons(){
		uiwidth=holder.guiTexture.pixelInset.width/Screen.width;uiheight=holder.guiTexture.pixelInset.height/Screen.height;
		inputradius=mouseinput.guiTexture.pixelInset.width/Screen.width;
		holder.transform.position=new Vector3(1-uiwidth,uiheight,0);
		mouseinput.transform.position=new Vector3(1-uiwidth,uiheight,0);
		larrow.transform.position=new Vector3(1-2.1f*uiwidth,uiheight,0);
		rarrow.transform.position=new Vector3(1-1.0f*uiwidth,uiheight,0);
		move.transform.position=new Vector3(1.2f*uiwidth,1.5f*uiheight,0);
		darrow.transform.position=new Vector3(1.2f*uiwidth,0.5f*uiheight,0);
		strafelarrow.transform.position=new Vector3(0.5f*uiwidth,1.0f*uiheight,0);
		straferarrow.transform.position=new Vector3(1.9f*uiwidth,1.0f*uiheight,0);
		// FindChild returns null when no child has the name, and the next lines would then throw,
		// so rotationArrows needs children with these four names.
		Transform ltarr=rotationArrows.transform.FindChild("LTArrow");
		Transform lbarr=rotationArrows.transform.FindChild("LBArrow");
		Transform rtarr=rotationArrows.transform.FindChild("RTArrow");
		Transform rbarr=rotationArrows.transform.FindChild("RBArrow");
		ltarr.position=new Vector3(0.8f*uiwidth,1.5f*uiheight);
		lbarr.position=new Vector3(0.8f*uiwidth,0.6f*uiheight);
		rtarr.position=new Vector3(1.6f*uiwidth,1.5f*uiheight);
		rbarr.position=new Vector3(1.6f*uiwidth,0.6f*uiheight);
		// Saved after positioning; TouchAndDrag clamps the pad around this point and snaps it back
		// here on release.
		mouseinputinitialtouchposition=mouseinput.transform.position;
	}
	/// <summary>
	/// Yaw turns the whole body, and pitch turns only fpcam. With axisinput.x = 1 the body turns 40
	/// degrees per second.
	/// </summary>
	private void Move () {
		horizontalrotationaxis=axisinput.x*rotationspeed*Time.deltaTime;
		// localEulerAngles.x comes back in 0 to 360, so angles above 180 are mapped to negative
		// before clamping. For example, 350 becomes -10, then it is limited to ±60. Dragging the
		// pad up makes axisinput.y positive, which lowers the angle and tilts the camera up.
		verticalrotationaxis=fpcam.transform.localEulerAngles.x;
		verticalrotationaxis-=axisinput.y*rotationspeed*Time.deltaTime;
		if(verticalrotationaxis>180){ 
			verticalrotationaxis=verticalrotationaxis-360;
		}
		verticalrotationaxis=Mathf.Clamp(verticalrotationaxis,-updownrange,updownrange);
		localrotation=fpcam.transform.localEulerAngles;
		localrotation.x=verticalrotationaxis;
		fpcam.transform.localEulerAngles=localrotation;
		transform.Rotate(0,horizontalrotationaxis,0);

		// Forward beats back and left beats right when both are held, because only the first
		// matching branch runs.
		if(movefrontselected)
		{
			forwardmovement=playerspeed;
		}
		else if(movebackselected)
		{
			forwardmovement=-playerspeed;
		}
		else
		{
			forwardmovement=0;
		}
		if(moveleftselected)
		{
			sidemovement=-playerspeed;
		}
		else if(moverightselected)
		{
			sidemovement=playerspeed;
		}
		else
		{
			sidemovement=0;
		}
		// A diagonal button overrides the straight flags set above. Each axis gets √1.5 ≈ 1.225,
		// so the combined speed is √(2·1.5) ≈ 1.73, not 1.5.
		float tempplayerspeed=Mathf.Sqrt(playerspeed);
		if(moveLeftLowerSelected){
			sidemovement=-tempplayerspeed;
			forwardmovement=-tempplayerspeed;
		}
		else if(moveRightLowerSelected){
			sidemovement=tempplayerspeed;
			forwardmovement=-tempplayerspeed;
		}
		else if(moveRightUpperSelected){
			sidemovement=tempplayerspeed;
			forwardmovement=tempplayerspeed;
		}
		else if(moveLeftUpperSelected){
			sidemovement=-tempplayerspeed;
			forwardmovement=tempplayerspeed;
		}
		// isGrounded reflects the previous Move call. While airborne, velocity grows by five times
		// gravity each second and is reset to zero on landing.
		if(!charactercontroller.isGrounded){
			verticalvelocity+=5.0f*Physics.gravity.y*Time.deltaTime;
		}
		else{
			if(verticalvelocity!=0)
				verticalvelocity=0.0f;
		}
		speed=new Vector3(sidemovement,verticalvelocity,forwardmovement);
		// The input is built in local axes (x side, z forward) and turned into world space by the
		// body's yaw before moving.
		speed=transform.rotation*speed;

		charactercontroller.Move(speed*Time.deltaTime);
		
		// Fall damage: on landing after more than 0.5 seconds in the air, health drops by half the
		// airtime. A 1.2 second fall costs 0.6, and the tex2 overlay starts at opacity 0.75.
		if(!charactercontroller.isGrounded){
			airtime+=Time.deltaTime;
		}
		else{
			if(airtime>0.5f){
				DestroyScript.playerhealth-=0.5f*airtime;
				playerhurt=true;opacity=0.75f;
				AudioInventoryObj.playerhurt = true;
			}
			airtime=0;
		}
	}
	/// <summary>
	/// Reads all touches each frame. The look pad is claimed only by a touch that begins on it, and
	/// its fingerId is kept so it is tracked even when touch indices shift. A movement button stays
	/// selected while any touch, in any phase, is over it.
	/// </summary>
	private void TouchAndDrag()
	{
		if(Input.touchCount>0)
				{
					for (i=0;i<Input.touchCount;i++) 
					{
						if(Input.GetTouch(i).phase==TouchPhase.Began){
							if(mouseinput.guiTexture.HitTest(Input.GetTouch(i).position)){
								mouseinputselected=true;
								mouseinputtouchindex=Input.GetTouch(i).fingerId;
								break;
							}
						}
					}
					// Each button loop sets its flag false on every miss and true on the first
					// hit, then stops. The flag ends true only if some touch is over the button.
					for (i=0;i<Input.touchCount;i++) 
					{
						if(move.guiTexture.HitTest(Input.GetTouch(i).position)){
							movefrontselected=true;
							movetouchindex=Input.GetTouch(i).fingerId;
							break;
						}
						else{
							movefrontselected=false;
						}
					}
					for (i=0;i<Input.touchCount;i++) 
					{
						if(darrow.guiTexture.HitTest(Input.GetTouch(i).position)){
							movebackselected=true;
							movetouchindex=Input.GetTouch(i).fingerId;
							break;
						}
						else{
							movebackselected=false;
						}
					}
					for (i=0;i<Input.touchCount;i++) 
					{
						if(strafelarrow.guiTexture.HitTest(Input.GetTouch(i).position)){
							moveleftselected=true;
							movetouchindex=Input.GetTouch(i).fingerId;
							break;
						}
						else{
							moveleftselected=false;
						}
					}
					for (i=0;i<Input.touchCount;i++) 
					{
						if(straferarrow.guiTexture.HitTest(Input.GetTouch(i).position)){
							moverightselected=true;
							movetouchindex=Input.GetTouch(i).fingerId;
							break;
						}
						else{
							moverightselected=false;
						}
					}
					// The arrows are looked up by name every frame. Within one touch they are
					// tested in the order LT, RB, LB, RT.
					Transform ltarr=rotationArrows.transform.FindChild("LTArrow");
					Transform lbarr=rotationArrows.transform.FindChild("LBArrow");
					Transform rtarr=rotationArrows.transform.FindChild("RTArrow");
					Transform rbarr=rotationArrows.transform.FindChild("RBArrow");
					// Only one diagonal can be set per loop pass. The first matching arrow on a
					// touch breaks out, and the other diagonal flags stay cleared.
					moveLeftUpperSelected=moveRightLowerSelected=moveLeftLowerSelected=moveRightUpperSelected=false;
					for (i=0;i<Input.touchCount;i++) 
					{
						if(ltarr.guiTexture.HitTest(Input.GetTouch(i).position)){
							moveLeftUpperSelected = true;
							movetouchindex=Input.GetTouch(i).fingerId;
							break;
						}
						else{
							moveLeftUpperSelected = false;
						}
						if(rbarr.guiTexture.HitTest(Input.GetTouch(i).position)){
							moveRightLowerSelected = true;
							movetouchindex=Input.GetTouch(i).fingerId;
							break;
						}
						else{
							moveRightLowerSelected = false;
						}
						if(lbarr.guiTexture.HitTest(Input.GetTouch(i).position)){
							moveLeftLowerSelected = true;
							movetouchindex=Input.GetTouch(i).fingerId;
							break;
						}
						else{
							moveLeftLowerSelected = false;
						}
						if(rtarr.guiTexture.HitTest(Input.GetTouch(i).position)){
							moveRightUpperSelected = true;
							movetouchindex=Input.GetTouch(i).fingerId;
							break;
						}
						else{
							moveRightUpperSelected = false;
						}
					}
					// Follows only the finger that claimed the pad. A Stationary touch leaves the
					// knob and axisinput unchanged, so looking keeps turning while the finger
					// rests off-centre.
					if(mouseinputselected){
						for (i=0;i<Input.touchCount;i++) {
							if(Input.GetTouch(i).fingerId==mouseinputtouchindex){
								if(Input.GetTouch(i).phase==TouchPhase.Ended){
									mouseinputtouchindex=-1;
									mouseinputselected=false;
									mouseinput.transform.position=new Vector3(mouseinputinitialtouchposition.x,mouseinputinitialtouchposition.y,0);
									axisinput=new Vector2(0,0);
								}
								else if(Input.GetTouch(i).phase==TouchPhase.Moved){
									// Touch pixels are converted to viewport units and offset from
									// the pad's home. The offset is capped at inputradius and
									// axisinput is the capped offset divided by inputradius. For
									// example, with inputradius 0.1, home (0.9, 0.1) and a touch
									// at (0.9, 0.3), the offset (0, 0.2) is capped to (0, 0.1),
									// giving axisinput (0, 1).
									currenttouchposition=Input.GetTouch(i).position;
									currenttouchposition.x=currenttouchposition.x/Screen.width;
									currenttouchposition.y=currenttouchposition.y/Screen.height;
									mouseinput.transform.position=Vector3.ClampMagnitude(new Vector3(currenttouchposition.x-mouseinputinitialtouchposition.x,currenttouchposition.y-mouseinputinitialtouchposition.y,0),inputradius)+new Vector3(mouseinputinitialtouchposition.x,mouseinputinitialtouchposition.y,0);
									axisinput.x=(mouseinput.transform.position.x-mouseinputinitialtouchposition.x)/inputradius;
									axisinput.y=(mouseinput.transform.position.y-mouseinputinitialtouchposition.y)/inputradius;
								}
								break;
							}
						}
					}
				}
				else{
					// With no touches on screen every selection is dropped, and the pad returns
					// home with zero axis, so nothing keeps moving after all fingers lift.
					if(movefrontselected){
						movefrontselected=false;
					}
					if(movebackselected){
						movebackselected=false;
					}
					if(moveleftselected){
						moveleftselected=false;
					}
					if(moverightselected){
						moverightselected=false;
					}
					if(moveLeftLowerSelected){
						moveLeftLowerSelected=false;
					}
					if(moveRightLowerSelected){
						moveRightLowerSelected=false;
					}
					if(moveLeftUpperSelected){
						moveLeftUpperSelected=false;
					}
					if(moveRightUpperSelected){
						moveRightUpperSelected=false;
					}
					if(mouseinputselected){
						mouseinputselected=false;
						mouseinput.transform.position=new Vector3(mouseinputinitialtouchposition.x,mouseinputinitialtouchposition.y,0);
						axisinput=new Vector2(0,0);
					}
				}
	}
	/// <summary>
	/// Like each View method below, the work runs only while a control is still visible. Hiding the
	/// controls makes it a one-shot switch, and Update's Default branch restores them once the flag
	/// is cleared. fpcam's depth drops to -1 while the close-up camera keeps its own depth.
	/// </summary>
	private void SnapCam(){
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);
			fcam.SetActive(true);
			fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);
			backbutton.SetActive(true);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
	}
	/// <summary>
	/// Update tests chestcam before chestroamcam, so when both are set this runs. It clears
	/// chestroamcam and swaps the roaming view back to the fixed chest camera at depth 0.
	/// </summary>
	private void ViewChestCame(){
		if(chestroamcam)
		{
			chestroamcam=false;
			chroamcam.SetActive(false);fpcam.SetActive(false);megabook.SetActive(false);
			chcam.SetActive(true);chcam.camera.depth=0.0f;fpcam.camera.depth=-1.0f;backbutton.SetActive(true);
		}
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);chcam.SetActive(true);chcam.camera.depth=0.0f;fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);backbutton.SetActive(true);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
	}
	/// <summary>
	/// If the controls are already hidden and the chest camera is showing, Default restores first
	/// person this frame. On the next frame the visible controls let the first branch switch to the
	/// roaming camera.
	/// </summary>
	private void ViewChestRoamCame(){
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);chroamcam.SetActive(true);fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);backbutton.SetActive(true);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
		else if(chcam.activeSelf){
			Default();
		}
	}
	/// <summary>
	/// Same pattern as ViewChestCame, for the second chest and its roaming camera.
	/// </summary>
	private void ViewChest2Cam(){
		if(chest2roamcam)
		{
			chest2roamcam=false;
			ch2roamcam.SetActive(false);fpcam.SetActive(false);megabook.SetActive(false);
			ch2cam.SetActive(true);ch2cam.camera.depth=0.0f;fpcam.camera.depth=-1.0f;backbutton.SetActive(true);
		}
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);ch2cam.SetActive(true);ch2cam.camera.depth=0.0f;fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);backbutton.SetActive(true);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
	}
	/// <summary>
	/// Same pattern as ViewChestRoamCame: coming from ch2cam passes through Default for one frame
	/// before ch2roamcam is shown.
	/// </summary>
	private void ViewChest2RoamCam(){
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);ch2roamcam.SetActive(true);fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);backbutton.SetActive(true);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
		else if(ch2cam.activeSelf){
			Default();
		}
	}
	/// <summary>
	/// Only fpcam's depth is changed here; lockchcam keeps whatever depth it already has.
	/// </summary>
	private void ViewLockChestCam(){
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);lockchcam.SetActive(true);fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);backbutton.SetActive(true);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
	}
	
	/// <summary>
	/// Sets aimcam to depth 0 and fpcam to -1, so the aim camera draws above the first-person
	/// camera.
	/// </summary>
	private void ViewAimCam(){
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);aimcam.SetActive(true);backbutton.SetActive(true);
			aimcam.camera.depth=0.0f;fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
	}
	private void ViewAim2Cam(){
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);aim2cam.SetActive(true);backbutton.SetActive(true);
			aim2cam.camera.depth=0.0f;fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
	}
	private void ViewBookCame(){
		
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);bkcam.SetActive(true);
			bkcam.camera.depth=0.0f;fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);backbutton.SetActive(true);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
	}
	private void ViewScrollCam(){
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);scrlcam.SetActive(true);
			scrlcam.camera.depth=0.0f;fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);backbutton.SetActive(true);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
	}
	private void ViewCryptexCam(){
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);cryptexcam.SetActive(true);
			cryptexcam.camera.depth=0.0f;fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);backbutton.SetActive(true);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
	}
	/// <summary>
	/// Unlike most views here, the back button is not shown for the cryptex door camera.
	/// </summary>
	private void ViewCryptexDoorCam(){
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);cryptexdoorcam.SetActive(true);
			cryptexdoorcam.camera.depth=0.0f;fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
	}
	private void ViewChestllCam(){
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);chestllcamera.SetActive(true);fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);backbutton.SetActive(true);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
	}
	private void ViewChest3dCam(){
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);chest3dcamera.SetActive(true);fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);backbutton.SetActive(true);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
	}
	private void ViewIQBoxCam(){
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);iqboxcamera.SetActive(true);fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);backbutton.SetActive(true);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
	}
	private void ViewTiltBoxCam(){
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);tiltboxcamera.SetActive(true);
			tiltboxcamera.camera.depth=0.0f;fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);backbutton.SetActive(true);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
	}
	private void ViewOddEvenBoxCam(){
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);oddevenboxcamera.SetActive(true);fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);backbutton.SetActive(true);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
	}
	private void ViewTableCam(){
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);tablecamera.SetActive(true);
			tablecamera.camera.depth=0.0f;fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);backbutton.SetActive(true);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
	}
	private void ViewJarPotCam(){
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);jarpotcamera.SetActive(true);fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);backbutton.SetActive(true);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
	}
	
	private void ViewBWCam(){
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);bwcamera.SetActive(true);fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);backbutton.SetActive(true);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
	}
	private void ViewWPCam(){
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);wpcamera.SetActive(true);fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);backbutton.SetActive(true);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
	}
	private void ViewMnrCam(){
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);mnrcamera.SetActive(true);fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);backbutton.SetActive(true);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
	}
	private void ViewEbCam(){
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);ebcamera.SetActive(true);fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);backbutton.SetActive(true);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
	}
	private void ViewEyeCam(){
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);eyecamera.SetActive(true);fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);backbutton.SetActive(true);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
	}
	private void ViewRoslynCam(){
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);roslyncamera.SetActive(true);fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);backbutton.SetActive(true);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
	}

	private void ViewNewChCam(){
		if(holder.activeSelf||move.activeSelf||mouseinput.activeSelf){
			fpcam.SetActive(false);newchcamera.SetActive(true);fpcam.camera.depth=-1.0f;
			holder.SetActive(false);move.SetActive(false);darrow.SetActive(false);strafelarrow.SetActive(false);
			straferarrow.SetActive(false);mouseinput.SetActive(false);backbutton.SetActive(true);
			megabook.SetActive(false);
			rotationArrows.SetActive(false);
		}
	}


	/// <summary>
	/// May run before Start, so the controller is fetched on demand. Disabling it makes Update skip
	/// Move and TouchAndDrag. With no CharacterController on the object, the call only logs.
	/// </summary>
	internal void EnableCharacter(bool isEnable = true) {
		if (charactercontroller == null) {
			charactercontroller=gameObject.GetComponent<CharacterController>();
		}

		if (charactercontroller != null) {
			charactercontroller.enabled = isEnable;
		}

		//only for debug builds
		if (Debug.isDebugBuild) {
			Debug.Log ("EnableCharacter " + isEnable);
		}
	}
}
