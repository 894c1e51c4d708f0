/*
 * Drives a touch-controlled first-person character. Start scales the on-screen GUITexture controls
 * to the screen width and places them in viewport coordinates. Each frame while the
 * CharacterController on mainFP is enabled, Move turns the current flags and look vector into
 * camera pitch, body yaw and controller motion; TouchAndDrag then refreshes those flags from the
 * touches; and Default keeps the controls and camera active. When the controller is disabled, the
 * controls are hidden instead. OnGUI separately draws full-screen textures that fade out, using
 * the static opacity that the entry fade and the hurt flash share.
 */
using UnityEngine;


public class FirstPersonShip : MonoBehaviour {

	private float alpha = 0.5f;

	// Variables for UI
	private float initialresx = 550f;
	private float initialresy = 450f;

	private float buttonscale1x = 66;
	private float buttonscale1y = 27f;
	private float buttonscale2x = 132;
	private float buttonscale2y = 55f;
	private float buttonscale3x = 198;
	private float buttonscale3y = 82f;

	private float fontscale1 = 17f;
	private float fontscale1x = 31;
	private float fontscale1y = 3f;
	private float fontscale2= 34;
	private float fontscale2x = 62;
	private float fontscale2y = 7f;
	private float fontscale3 = 51f;
	private float fontscale3x = 97;
	private float fontscale3y = 12f;


	private float horizontalrotationaxis;
	private float rotationspeed;
	private float verticalrotationaxis;
	private float updownrange;
	private float forwardmovement;
	private float sidemovement;
	private float verticalvelocity;
	private float playerspeed;
	/// <summary>
	/// Radius of the look stick in viewport units, which is the stick's scaled inset width divided
	/// by Screen.width. Dragging the stick this far from its rest point gives an axisinput of ±1.
	/// </summary>
	private float inputradius;

	private float uiwidth;
	private float uiheight;

	private float scaledresx;
	private float scaledresy;

	/// <summary>
	/// Alpha of the full-screen overlay drawn by OnGUI. It is public and static so it can be reset
	/// from outside, and the entry fade and the hurt overlay both read and lower this one value.
	/// </summary>
	public static float opacity;

	private Vector3 speed;
	private Vector3 localrotation;

	private Vector2 currenttouchposition;
	/// <summary>
	/// Rest position of the look stick in viewport coordinates, captured by AlignButtons. Drags are
	/// measured from it, and the stick snaps back to it on release.
	/// </summary>
	private Vector2 mouseinputinitialtouchposition;
	/// <summary>
	/// Look input in -1..1 on each axis. x yaws the body and y pitches the camera.
	/// </summary>
	private Vector2 axisinput;

	private CharacterController charactercontroller;


	public GameObject mouseinput;
	public GameObject holder;
	public GameObject move;
	public GameObject darrow;
	public GameObject strafelarrow;
	public GameObject straferarrow;


	public GameObject fpcam;
	public GameObject mainFP;


	/// <summary>
	/// These hold finger ids, not positions in the touch list, so the same finger can still be
	/// found after other touches begin or end; -1 means no finger.
	/// </summary>
	private int mouseinputtouchindex = -1;
	private int movetouchindex = -1;

	private bool mouseinputselected;
	private bool movefrontselected;
	private bool movebackselected;
	private bool moveleftselected;
	private bool moverightselected;

	private int i;


	private Color buttoncolor;
	private Color textcolor;
	private Color col;

	public Texture2D tex;
	public Texture2D tex2;

	/// <summary>
	/// True while the entry fade is drawing. OnEnable sets it, and OnGUI clears it once opacity
	/// reaches zero.
	/// </summary>
	private bool transit;

	/// <summary>
	/// Set from outside to show the tex2 overlay. OnGUI clears it once the shared opacity has faded
	/// to zero.
	/// </summary>
	public static bool playerhurt;

	// Use this for initialization
	void Start () {

		// Speeds are per second because Move multiplies them by Time.deltaTime. updownrange caps
		// camera pitch at ±60 degrees.
		playerspeed = 5.0f;
		rotationspeed = 40.0f;
		updownrange = 60.0f;
		
		verticalvelocity = 0.0f;
		verticalrotationaxis = 0.0f;

		// The controller is on mainFP, not on this object. Its enabled flag decides in Update
		// whether the controls are shown and driven.
		charactercontroller = mainFP.GetComponent<CharacterController>();

		localrotation = new Vector3 (0.0f, 0.0f, 0.0f);
		axisinput = new Vector2 (0.0f, 0.0f);

		
		// Scaling has to come before AlignButtons, because alignment reads the scaled pixel insets
		// to compute sizes in viewport units.
		ScaleTextures (move);
		ScaleTextures (holder);
		ScaleTextures (mouseinput);
		ScaleTextures (darrow);
		ScaleTextures (strafelarrow);
		ScaleTextures (straferarrow);


		AlignButtons ();
		
	}
	
	// Update is called once per frame
	void Update () {



		// Move runs before TouchAndDrag, so movement in a frame uses the flags and axisinput left
		// by the previous frame's touch handling.
		if (charactercontroller.enabled == true) {
			Move ();

			TouchAndDrag();

			Default ();


		} else if (!charactercontroller.enabled == true ) {
			holder.SetActive(false);
			move.SetActive(false);
			mouseinput.SetActive(false);
			darrow.SetActive(false);
			strafelarrow.SetActive(false);
			straferarrow.SetActive(false);
		}
		

	
	}

	/// <summary>
	/// Each enable restarts the entry fade at 0.75 alpha. At 0.25 per second, it is gone after
	/// three seconds.
	/// </summary>
	void OnEnable(){
		transit = true;
		opacity = 0.75f;
	}

	// Default Configuration
	public void Default(){
		holder.SetActive(true);
		move.SetActive(true);
		darrow.SetActive(true);
		mouseinput.SetActive(true);
		strafelarrow.SetActive(true);
		straferarrow.SetActive(true);

		fpcam.SetActive(true);
		fpcam.camera.depth = 0f;
	}

	void OnGUI(){

		

		if (transit == true) {
		
			// Opacity is lowered only on Repaint, because OnGUI is also called for layout and
			// input events; lowering it on every call would make the fade depend on how many
			// events arrive.
			if (Event.current.type == EventType.Repaint)
				opacity -= 0.25f * Time.deltaTime;
			col = GUI.color;
			
			
			col.a = opacity;
			
			GUI.color = col;
			
			GUI.DrawTexture (new Rect (0f,0f, Screen.width, Screen.height), tex, ScaleMode.StretchToFill, true, 0);
			
			if (opacity <= 0f){
				transit = false;
			}


		} if (playerhurt == true) {

			print ("Playerhurt Scaled");

			// This uses the same opacity as the entry fade, so if both overlays are active in one
			// repaint the value drops twice.
			if (Event.current.type == EventType.Repaint)
				opacity -= 0.25f * Time.deltaTime;
			col = GUI.color;
			
			
			col.a = opacity;
			
			GUI.color = col;
			
			GUI.DrawTexture (new Rect (0f,0f, Screen.width, Screen.height), tex2, ScaleMode.StretchToFill, true, 0);
			
			if (opacity <= 0f){
				playerhurt = false;
			}
		}
	}
	/// <summary>
	/// The width becomes Screen.width × insetWidth / initialresx, and the height keeps the inset's
	/// aspect ratio. For example, a 100×50 inset on an 1100-pixel screen becomes 200×100. The new
	/// inset is centred on the transform by offsetting it by half its size. Because the method
	/// reads the current inset, a second call on the same object scales it again.
	/// </summary>
	void ScaleTextures(GameObject body){

		scaledresx = Screen.width * body.guiTexture.pixelInset.width / initialresx;
		scaledresy =  scaledresx * body.guiTexture.pixelInset.height / body.guiTexture.pixelInset.width;
		
		body.guiTexture.pixelInset = new Rect (-scaledresx / 2f, -scaledresy/2f, scaledresx, scaledresy);

	}

	/// <summary>
	/// Works in viewport units (0..1), where uiwidth and uiheight are the holder's scaled size as
	/// screen fractions. The holder and look stick sit at the bottom right (x = 1 − uiwidth, y =
	/// uiheight). The arrows form a cross at the bottom left around x = 1.2·uiwidth: forward at
	/// 1.5·uiheight, back at 0.5·uiheight, strafe left at x 0.5 and strafe right at x 1.9 times
	/// uiwidth.
	/// </summary>
	void AlignButtons () {

		uiwidth = holder.guiTexture.pixelInset.width/Screen.width;
		uiheight = holder.guiTexture.pixelInset.height/Screen.height;
		inputradius = mouseinput.guiTexture.pixelInset.width/Screen.width;

		holder.transform.position = new Vector3(1 - uiwidth , uiheight, 0f);
		mouseinput.transform.position = new Vector3(1 - uiwidth , uiheight, 0f);
		

		move.transform.position = new Vector3 (1.2f * uiwidth, 1.5f *uiheight ,0);
		darrow.transform.position = new Vector3 (1.2f * uiwidth, 0.5f*uiheight ,0);
		strafelarrow.transform.position = new Vector3 (0.5f * uiwidth, 1*uiheight ,0);
		straferarrow.transform.position = new Vector3 (1.9f * uiwidth, 1*uiheight ,0);

		// The Vector3-to-Vector2 conversion drops z. This has to run after the stick has been
		// placed.
		mouseinputinitialtouchposition = mouseinput.transform.position;

		print ("Aligned");

	}

	void Move () {


		horizontalrotationaxis = axisinput.x * rotationspeed * Time.deltaTime;
		// localEulerAngles.x is reported in 0..360, so values above 180 are shifted negative
		// before clamping. For example, 350 (tilted 10 degrees up) becomes −10 and passes the ±60
		// clamp, instead of being clamped to 60.
		verticalrotationaxis = fpcam.transform.localEulerAngles.x;
		verticalrotationaxis -= axisinput.y * rotationspeed * Time.deltaTime;
		if (verticalrotationaxis > 180.0f) {
			verticalrotationaxis -= 360.0f;
		}

		verticalrotationaxis = Mathf.Clamp (verticalrotationaxis, -updownrange, updownrange);
		localrotation = fpcam.transform.localEulerAngles;
		localrotation.x = verticalrotationaxis;
		fpcam.transform.localEulerAngles = localrotation;

		mainFP.transform.Rotate (0.0f, horizontalrotationaxis, 0.0f);
		
		// Forward wins over back, and left wins over right, when both are held.
		if (movefrontselected == true) {
			forwardmovement = playerspeed;
		} else if (movebackselected == true) {
			forwardmovement = -playerspeed;
		} else {
			forwardmovement = 0.0f;
		}
		
		if (moveleftselected == true) {
			sidemovement = -playerspeed;
		} else if (moverightselected == true) {
			sidemovement = playerspeed;
		} else {
			sidemovement = 0.0f;
		}
		
		// While airborne, gravity is applied at five times Physics.gravity; with the default −9.81
		// that adds about −49 per second to the fall speed. Once grounded, the velocity is zeroed
		// so it doesn't build up while standing.
		if (!charactercontroller.isGrounded) {
			verticalvelocity += 5 *Physics.gravity.y * Time.deltaTime;
		} else if (verticalvelocity != 0f) {
			verticalvelocity = 0f;
		}
		
		
		speed = new Vector3 (sidemovement, verticalvelocity , forwardmovement);
		// Turns the local velocity (x strafe, y vertical, z forward) into world space by the
		// body's rotation. The body is only turned about y, so the vertical part stays vertical.
		speed = mainFP.transform.rotation * speed;
		
		charactercontroller.Move (speed * Time.deltaTime);


	}

	/// <summary>
	/// The look stick is latched only when a touch begins on it, and from then on it is followed by
	/// finger id even after the finger leaves the stick. Each arrow instead counts as held while
	/// any current touch is over it, re-tested every frame. Each arrow loop stops at the first
	/// touch that hits, so a false written for an earlier touch is overwritten when a later touch
	/// matches.
	/// </summary>
	void TouchAndDrag(){
		if (Input.touchCount > 0) {

			for (i = 0; i < Input.touchCount; ++i) {
				if (Input.GetTouch (i).phase == TouchPhase.Began) {
					if (mouseinput.guiTexture.HitTest (Input.GetTouch (i).position)) {
						mouseinputselected = true;
						mouseinputtouchindex = Input.GetTouch (i).fingerId;
						break;
					}
				}
			}
			
			for (i = 0; i < Input.touchCount; ++i) {
				if (move.guiTexture.HitTest (Input.GetTouch (i).position)) {
					movefrontselected = true;
					movetouchindex = Input.GetTouch (i).fingerId;
					break;
				} else {
					movefrontselected = false;

				}
			}
			
			for (i = 0; i < Input.touchCount; ++i) {
				if (darrow.guiTexture.HitTest (Input.GetTouch (i).position)) {
					movebackselected = true;
					movetouchindex = Input.GetTouch (i).fingerId;
					break;
				} else {
					movebackselected = false;
				}
			}
			
			for (i = 0; i < Input.touchCount; ++i) {
				if (strafelarrow.guiTexture.HitTest (Input.GetTouch (i).position)) {
					moveleftselected = true;
					movetouchindex = Input.GetTouch (i).fingerId;
					break;
				} else {
					moveleftselected = false;
				}
			}
			
			for (i = 0; i < Input.touchCount; ++i) {
				if (straferarrow.guiTexture.HitTest (Input.GetTouch (i).position)) {
					moverightselected = true;
					movetouchindex = Input.GetTouch (i).fingerId;
					break;
				} else {
					moverightselected = false;
				}
			}

			if (mouseinputselected == true) {
				for (i = 0; i < Input.touchCount; ++i) {
					if (Input.GetTouch (i).fingerId == mouseinputtouchindex) {
						if (Input.GetTouch (i).phase == TouchPhase.Ended) {
							mouseinputtouchindex = -1;
							mouseinputselected = false;
							mouseinput.transform.position = new Vector3 (mouseinputinitialtouchposition.x, mouseinputinitialtouchposition.y,0f) ;
							axisinput = new Vector2 (0f, 0f);

						} else if (Input.GetTouch (i).phase == TouchPhase.Moved) {
							currenttouchposition = Input.GetTouch (i).position;
							currenttouchposition.x = currenttouchposition.x/Screen.width;
							currenttouchposition.y =  currenttouchposition.y/Screen.height;

							// The finger's viewport position minus the rest position gives the
							// drag offset. ClampMagnitude keeps the stick within inputradius of
							// its rest point, and dividing by inputradius gives axisinput. For
							// example, a radius of 0.1 and an offset of (0.05, 0) give (0.5, 0).
							mouseinput.transform.position = Vector3.ClampMagnitude (new Vector3 (currenttouchposition.x - mouseinputinitialtouchposition  .x, currenttouchposition.y - mouseinputinitialtouchposition.y, 0f), inputradius) + new Vector3 (mouseinputinitialtouchposition.x, mouseinputinitialtouchposition.y, 0f);  
							axisinput.x = (mouseinput.transform.position.x - mouseinputinitialtouchposition.x)/inputradius;
							axisinput.y = (mouseinput.transform.position.y - mouseinputinitialtouchposition.y)/inputradius;
						}
						break;
					}
				}
			}
		} else {
			// With no touches at all, every arrow flag is cleared and the stick returns to rest,
			// so no movement or look input continues without a finger on screen.
			if (movefrontselected == true) {
				movefrontselected = false;
			}
			if (movebackselected ==  true){
				movebackselected = false;
			}
			if (moveleftselected == true) {
				moveleftselected = false;
			}
			if (moverightselected == true) {
				moverightselected = false;
			}
			if (mouseinputselected == true) {
				mouseinputselected = false;
				mouseinput.transform.position = new Vector3 (mouseinputinitialtouchposition.x,mouseinputinitialtouchposition.y, 0f) ;
				axisinput = new Vector2 (0f, 0f);
			}
		}
	}
}
