using UnityEngine;

public class FirstPersonBeach:MonoBehaviour{

//Variables used for movement calculation
private float 	horizontalrotationaxis;
private float 	rotationspeed ;
private float 	verticalrotationaxis;
private float 	updownrange;
private float 	forwardmovement;
private float 	sidemovement;
private float 	verticalvelocity;
private float 	playerspeed;
private float 	inputradius;
private float 	uiwidth;
private float 	uiheight;
private float alpha = 0.5f;

//GUItexture variables, used to position the GUI on screen
private float 	initialresx = 2048;
private float 	initialresy = 1536;
private float 	scaledresx;
private float 	scaledresy;

private float buttonscale1x = 66;
private float buttonscale1y = 27;
	
private float buttonscale2x = 132;
private float buttonscale2y = 55;

private float buttonscale3x = 198;
private float buttonscale3y = 82;

private float fontscale1 = 17;
private float fontscale1x = 31;
private float fontscale1y = 3;

private float fontscale2 = 34;
private float fontscale2x = 62;
private float fontscale2y = 7;

private float fontscale3 = 51;
private float fontscale3x = 97;
private float fontscale3y = 12;

private Color 			buttoncolor;
private Color 			textcolor;
private Color 			col;

//Vectors for movement and input
private Vector3 	speed ;
private Vector3 	localrotation;
private Vector2 	currenttouchposition;
private Vector2 	mouseinputinitialtouchposition;
private Vector2 	axisinput;

//Character controller component
private CharacterController charactercontroller;

//Game objects used for mobile UIs
public GameObject mouseinput;
public GameObject holder;
public GameObject move;

public GameObject darrow;
public GameObject strafelarrow;
public GameObject straferarrow;
public GameObject rotationArrows;
public GameObject fpcam;
public GameObject inventorypopup;

public JoystickBlockRays jbr;
public GameObject backbutton;

//flag to check currently selected objects
private bool mouseinputselected;
public bool movefrontselected;
public bool movebackselected;
public bool moveleftselected;
public bool moverightselected;
private bool moveLeftUpperSelected;
private bool moveLeftLowerSelected;
private bool moveRightUpperSelected;
private bool moveRightLowerSelected;
public GameObject railcam;
public GameObject arcadiacam;
public GameObject secretarycam;
public GameObject barrelgunCam;
public GameObject Obelixcam;
public GameObject Bottlecam;
public static bool railsequence;
public static bool shipSequence;
public static bool arcadia;
public static bool secretary;
public static bool barrelGun;
public static bool Obelix;
public static bool Bottle;
	
public static bool Tutorial;


//index of touch, used to identify the individual touch that matches with
//the index that has been calculated as selected on screen
private int mouseinputtouchindex = -1;
private int movetouchindex = -1;
private int i;

public GameObject fadeOut;
public  static float opacity = 0;

public BeachInventory invloader;
void Start () {
	playerspeed = 4;
	rotationspeed = 40;
	updownrange = 60;
	verticalvelocity = 0;
	verticalrotationaxis = 0;
	charactercontroller = GetComponent<CharacterController> ();
	localrotation = new Vector3 (0, 0, 0);
	axisinput = new Vector2 (0, 0);
	
	//Scale and position the GUItextures
	ScaleTextures (move);
	ScaleTextures (holder);
	ScaleTextures (mouseinput);
	ScaleTextures (darrow);
	ScaleTextures (strafelarrow);
	ScaleTextures (straferarrow);
	
	// GetComponentsInChildren also returns the parent itself. The null check skips any transform
	// without a GUITexture, which would otherwise throw in ScaleTextures.
	Transform[] childTransform = rotationArrows.GetComponentsInChildren<Transform>();
 
	foreach (Transform child in childTransform)
	{
		if(child.gameObject.GetComponent<GUITexture>() != null)
		{
			ScaleTextures(child.gameObject);
		}
	}
	// Alignment reads the scaled insets, so it has to run after every ScaleTextures call.
	AlignButtons ();
	
	//Show the UIs
	if(!jbr.enabled)
		jbr.enabled = true;
	// The inventory load is delayed by 2 seconds rather than run during Start.
	Invoke("LoadInventory", 2);
	// These are static flags, so they outlive a scene load. Clearing them here stops a view left
	// open in an earlier session from taking over on entry.
	railsequence = false;
	arcadia = false;
	Obelix = false;
	secretary = false;
	shipSequence = false;
	barrelGun = false;
	Bottle = false;

	PlayerPrefs.SetString ("currentLevel", Application.loadedLevelName);
}

void LoadInventory()
{
	invloader.LoadBeachInventory ();
}

/// <summary>
/// This runs again on each re-enable. It restores the default controls and camera, then restarts
/// the entry fade at 0.75 opacity.
/// </summary>
void OnEnable()
{

	Default ();
	transit = true;
	opacity = 0.75f;
}

void Update()
{
	// Sequences outrank everything else. Special views come next, but only while no inventory is
	// open. Plain movement runs last.
	if (railsequence == false && shipSequence == false) {
		if (DestroyScript.inventorymenuopen == false && !inventorypopup.activeSelf) {
			if (arcadia == true)
				ViewArcadia ();
			else if (secretary == true)
				ViewSecretaryCam ();
			else if (barrelGun == true)
				ViewBarrelGun ();
			else if (Obelix == true)
				ViewObelix ();
			else if (Bottle == true)
				ViewBottle ();
			else {
				// The controls are only restored when one of them is hidden, so Default does not
				// run every frame. It covers returning from a view, the inventory or a sequence.
				if (holder.activeSelf == false || move.activeSelf == false || mouseinput.activeSelf == false || darrow.activeSelf == false) {
					Default ();
				}
				// Input is ignored while the character controller is disabled.
				if (charactercontroller.enabled) {
					Move ();
					TouchAndDrag ();
				}
			}
		} else {
			holder.SetActive (false);
			move.SetActive (false);
			mouseinput.SetActive (false);
			darrow.SetActive (false);
			strafelarrow.SetActive (false);
			straferarrow.SetActive (false);
			rotationArrows.SetActive (false);
		}
	} else {
		if(railsequence == true) 
		{
			// Checking fpcam.activeSelf makes this switch run once. After the first frame the
			// camera is off, so the branch does nothing.
			if(fpcam.activeSelf)	
			{
				fpcam.SetActive(false);
				if(railcam != null)
					railcam.SetActive(true);
				mouseinput.SetActive (false);
				darrow.SetActive (false);
				strafelarrow.SetActive (false);
				straferarrow.SetActive (false);
				holder.SetActive (false);
				move.SetActive (false);
				rotationArrows.SetActive (false);
			}
		}

		else if(shipSequence == true)
		{
			if(fpcam.activeSelf)	
			{
				fpcam.SetActive(false);
				
				mouseinput.SetActive (false);
				darrow.SetActive (false);
				strafelarrow.SetActive (false);
				straferarrow.SetActive (false);
				holder.SetActive (false);
				move.SetActive (false);
				rotationArrows.SetActive (false);
			}
		}
    
	}
}

void Default()
{
		holder.SetActive (true);
		move.SetActive (true);
		darrow.SetActive (true);
		mouseinput.SetActive (true);
		strafelarrow.SetActive (true);
		straferarrow.SetActive (true);
		rotationArrows.SetActive (true);
		fpcam.SetActive (true);
		if(arcadiacam!=null)
			arcadiacam.SetActive (false);
		if(railcam!=null)
			railcam.SetActive(false);
		if(secretarycam!=null)
			secretarycam.SetActive(false);
		if(barrelgunCam!=null)
			barrelgunCam.SetActive(false);
		if(Obelixcam!=null)
			Obelixcam.SetActive(false);
		if(Bottlecam!=null)
			Bottlecam.SetActive(false);
		backbutton.SetActive (false);
		// This puts the first-person camera back at depth 0. The view methods drop it to -1 so
		// their own camera draws on top.
		fpcam.camera.depth = 0;
}

void OnGUI()
{
	// The entry fade and the hurt fade share the static opacity. If both are active they each
	// subtract, so the fade runs twice as fast. At 0.25 per second, 0.75 takes 3 seconds to fade
	// out alone.
	if (transit)
		{
			if (Event.current.type == EventType.Repaint)
				opacity -= 0.25f * Time.deltaTime;
			col = GUI.color;
			col.a = opacity;
			GUI.color = col;
			GUI.DrawTexture (new Rect (0f, 0f, Screen.width, Screen.height), tex);
			if (opacity <= 0)
				transit = false;
		}
	
	// Whoever sets playerhurt must also raise opacity. If it is still 0, the flag clears after a
	// single frame.
	if (playerhurt)
	{
		if (Event.current.type == EventType.Repaint)
			opacity -= 0.25f * Time.deltaTime;
		col = GUI.color;
		col.a = opacity;
		GUI.color = col;
		GUI.DrawTexture (new Rect (0f, 0f, Screen.width, Screen.height), tex2);
		if (opacity <= 0)
			playerhurt = false;
	}
}


private bool transit;

public Texture2D tex;
public Texture2D tex2;

public static bool playerhurt;



//Function to scale textures to scale and position for screen resolution
protected void ScaleTextures(GameObject body)
{
	// Width scales by screen width over the 2048 design width; height keeps the texture's aspect.
	// Example: a 132x55 inset on a 1024-wide screen becomes 66 wide and 66*55/132 = 27.5 high. A
	// zero inset width gives a NaN height.
	scaledresx = Screen.width* body.guiTexture.pixelInset.width / initialresx;
	scaledresy = scaledresx * body.guiTexture.pixelInset.height / body.guiTexture.pixelInset.width;
	
	// The inset is centred on the transform, so a transform position is the button's centre and
	// not its corner.
	body.guiTexture.pixelInset = new Rect (-scaledresx/2, -scaledresy/2, scaledresx, scaledresy);
	
	
	Debug.Log (body.gameObject.name + " Scale x " + scaledresx + " Scale y " + scaledresy);
}

//Function to position transform of the UIs onto the screen
private void AlignButtons()
{
	// These values are fractions of the screen, because GUITexture transform positions are in
	// viewport space, from 0 to 1.
	uiwidth = holder.guiTexture.pixelInset.width/Screen.width;
	uiheight = holder.guiTexture.pixelInset.height/Screen.height;
	inputradius = mouseinput.guiTexture.pixelInset.width/Screen.width;
	
	// The joystick sits over its holder, one holder width in from the right edge and one holder
	// height up.
	holder.transform.position = new Vector3 (1 - uiwidth, uiheight, 0);
	mouseinput.transform.position = new Vector3 (1 - uiwidth, uiheight, 0);
	
	// The arrow cluster is laid out in units of the holder's size. Forward and back sit at 1.6 and
	// 0.4 heights, strafe at 0.6 and 1.8 widths, and both pairs are centred on 1.2 widths and 1.0
	// height.
	move.transform.position = new Vector3 (1.2f*uiwidth, 1.6f*uiheight, 0);
	darrow.transform.position = new Vector3 (1.2f*uiwidth, 0.4f*uiheight, 0);
	strafelarrow.transform.position = new Vector3 (0.6f*uiwidth, 1.0f*uiheight, 0);
	straferarrow.transform.position = new Vector3 (1.8f*uiwidth, 1.0f*uiheight, 0);

	Transform lup = rotationArrows.transform.FindChild("LTArrow");
	Transform ldown = rotationArrows.transform.FindChild("LBArrow");
	Transform rup = rotationArrows.transform.FindChild("RTArrow");
	Transform rdown = rotationArrows.transform.FindChild("RBArrow");
	
	lup.position = new Vector3 (0.8f*uiwidth, 1.5f*uiheight);
	ldown.position = new Vector3 (0.8f*uiwidth, 0.6f*uiheight);
	rup.position = new Vector3 (1.6f*uiwidth, 1.5f*uiheight);
	rdown.position = new Vector3 (1.6f*uiwidth, 0.6f*uiheight);

	// This stores the joystick's rest centre after alignment. Cancel and release snap back to it,
	// and axis input is measured from it, so it must come after the joystick is positioned.
	mouseinputinitialtouchposition = mouseinput.transform.position;
}

//Movement and moving camera management
private void Move()
{
	//Turn the player character left and right by rotating it
	horizontalrotationaxis = axisinput.x * rotationspeed * Time.deltaTime;
	
	//Move the camera up and down, with predefined upper and lower range limits
	verticalrotationaxis = fpcam.transform.localEulerAngles.x;
	verticalrotationaxis -= axisinput.y * rotationspeed * Time.deltaTime;
		 if(verticalrotationaxis > 180)
	{
		 verticalrotationaxis -= 360;
	}
	verticalrotationaxis = Mathf.Clamp (verticalrotationaxis, -updownrange, updownrange);
	
 
	// Only the camera pitches. The body below yaws, which keeps the movement basis horizontal.
	localrotation = fpcam.transform.localEulerAngles;
	localrotation.x = verticalrotationaxis;	
	fpcam.transform.localEulerAngles = localrotation;
	
	transform.Rotate(0,horizontalrotationaxis, 0);
	TutorialScript.Joy1 = true;
	// The movement tutorial moves on as the player goes the way its label shows.
	if (PlayerPrefs.GetInt ("tutorialControl") == 1 && TutorialScript.StartNextTut == false)
	{
		if (TutorialScript.GoRight == true)
			TutorialScript.StartNextTut = moverightselected;
		else if (TutorialScript.GoDown == true)
		{
			TutorialScript.GoRight = movebackselected;
			TutorialScript.GoDown = !movebackselected;
		}
		else if (TutorialScript.GoLeft == true)
		{
			TutorialScript.GoDown = moveleftselected;
			TutorialScript.GoLeft = !moveleftselected;
		}
		else
			TutorialScript.GoLeft = movefrontselected;
	}
	//Moving forward and backwards is determined by which axis is chosen
	if (movefrontselected == true)
	{
		forwardmovement = playerspeed;
	}
	else if (movebackselected == true)
	{
		forwardmovement = -playerspeed;
	}
	else
	{
		forwardmovement = 0;
	}
	
	//Strafing left and right works the same as moving forward and backwards, but with sidemovement
	if (moveleftselected == true)
	{
		sidemovement = -playerspeed;
	}
	else if (moverightselected == true)
	{
		sidemovement = playerspeed;
	}
	else
	{
		sidemovement = 0;
	}
	// With playerspeed 4 the diagonal axes are 2 each, so the diagonal speed is about 2.83 and
	// slower than straight movement. This is not a normalised 4/√2.
	float diagonalmove = Mathf.Sqrt(playerspeed);
	// The diagonal arrows override the straight arrows set above.
	if (moveLeftLowerSelected) {
		sidemovement = -diagonalmove;
		forwardmovement = -diagonalmove;
	} else if(moveRightLowerSelected){
		sidemovement = diagonalmove;
		forwardmovement = -diagonalmove;
	} else if(moveRightUpperSelected){
		sidemovement = diagonalmove;
		forwardmovement = diagonalmove;
	} else if(moveLeftUpperSelected){
		sidemovement = -diagonalmove;
		forwardmovement = diagonalmove;
	}

	//Create speed using the previous sidemovement and forwardmovement variables
	//verticalvelocity is then used to update its y component
		if (charactercontroller.isGrounded == false)
		{
			// Gravity builds up at five times the physics value while airborne. It resets to 0 on
			// landing, so grounded frames add no downward push.
			verticalvelocity += 5 * Physics.gravity.y * Time.deltaTime;
		}
		else if (verticalvelocity != 0)
		{
			verticalvelocity = 0;
		}
	
	speed = new Vector3 (sidemovement,
	                              verticalvelocity,
	                              forwardmovement); 
	// Rotating the local vector by the body's rotation makes forward and strafe follow the facing
	// direction.
	speed = transform.rotation * speed;
	charactercontroller.Move (speed * Time.deltaTime);
}

//Touch handling and input assignments
private void TouchAndDrag()
{
	//only do when at least one touch is present
	if (Input.touchCount > 0 )
	{
		//access touch array
		for( i=0; i< Input.touchCount; i++)
		{
			//check mouse input and assign this to the selected button if
			//correct touch was made
			if (Input.GetTouch(i).phase == TouchPhase.Began)
			{
				if (mouseinput.guiTexture.HitTest (Input.GetTouch (i).position))
				{
					mouseinputselected = true;
					//touch character identifier
					mouseinputtouchindex  = Input.GetTouch (i).fingerId;
					break;
				} 
			}
		}
		
		
		
		//Assign touch from touch array to the move forward button and change its
		//selected state 
		for( i=0; i< Input.touchCount; i++)
		{
			// A button holds its selected state as long as any touch is over it. The first touch
			// that hits it is taken and the loop stops. Each loop clears its own flag for touches
			// that miss.
			if (move.guiTexture.HitTest (Input.GetTouch (i).position))
			{
				movefrontselected = true;
				movetouchindex = Input.GetTouch (i).fingerId;
				break;
			} 
			else
			{
				movefrontselected = false;
			}
		}
		
		//Assign touch from touch array to the move backwards button and change its
		//selected state
		for( i=0; i< Input.touchCount; i++)
		{
			if (darrow.guiTexture.HitTest (Input.GetTouch (i).position))
			{
				movebackselected = true;
				movetouchindex = Input.GetTouch (i).fingerId;
				break;
			} 
			else
			{
				movebackselected = false;
			}
		}
		
		//Assign touch from touch array to the strafe left button and change its
		//selected state
		for( i=0; i< Input.touchCount; i++)
		{
			if (strafelarrow.guiTexture.HitTest (Input.GetTouch (i).position))
			{
				moveleftselected = true;
				movetouchindex = Input.GetTouch (i).fingerId;
				break;
			} 
			else
			{
				moveleftselected = false;
			}
		}
		
		//Assign touch from touch array to the strafe right button and change its
		//selected state
		for( i=0; i< Input.touchCount; i++)
		{
			if (straferarrow.guiTexture.HitTest (Input.GetTouch (i).position))
			{
				moverightselected = true;
				movetouchindex = Input.GetTouch (i).fingerId;
				break;
			} 
			else
			{
				moverightselected = false;
			}
		}

		// These are looked up by name every frame. The child names have to match the ones used in
		// AlignButtons.
		Transform lup = rotationArrows.transform.FindChild("LTArrow");
		Transform ldown = rotationArrows.transform.FindChild("LBArrow");
		Transform rup = rotationArrows.transform.FindChild("RTArrow");
		Transform rdown = rotationArrows.transform.FindChild("RBArrow");
		
		//Assign touch from touch array to the diagonal arrows and change their
		//selected state
		moveLeftUpperSelected = moveRightLowerSelected = moveLeftLowerSelected = moveRightUpperSelected = false;
		for( i=0; i< Input.touchCount; i++)
		{
			// Each break also skips the remaining arrow tests for this touch and all later
			// touches. Those flags stay cleared from before the loop.
			if (lup.guiTexture.HitTest (Input.GetTouch (i).position))
			{
				moveLeftUpperSelected = true;
				movetouchindex = Input.GetTouch (i).fingerId;
				break;
			} 
			else
			{
				moveLeftUpperSelected = false;
			}
			if (rdown.guiTexture.HitTest (Input.GetTouch (i).position))
			{
				moveRightLowerSelected = true;
				movetouchindex = Input.GetTouch (i).fingerId;
				break;
			} 
			else
			{
				moveRightLowerSelected = false;
			}
			
			if (ldown.guiTexture.HitTest (Input.GetTouch (i).position))
			{
				moveLeftLowerSelected = true;
				movetouchindex = Input.GetTouch (i).fingerId;
				break;
			} 
			else
			{
				moveLeftLowerSelected = false;
			}
			
			if (rup.guiTexture.HitTest (Input.GetTouch (i).position))
			{
				moveRightUpperSelected = true;
				movetouchindex = Input.GetTouch (i).fingerId;
				break;
			} 
			else
			{
				moveRightUpperSelected = false;
			} 
		}
		
		// TutorialScript.Joy1 is set true in every Move call, and Move runs before this, so this
		// gate only depends on mouseinputselected.
		if (mouseinputselected && TutorialScript.Joy1) {
			//access touch array and look for the touch that is actually on the mouse
			//input joystick
			for (i = 0; i < Input.touchCount; i++) {
				// The joystick follows the finger by fingerId rather than by array index, because
				// indices can shift as other touches start or end.
				if (Input.GetTouch (i).fingerId == mouseinputtouchindex) {	
					
					
					//Reset joystick position when that touch is lifted
					if (Input.GetTouch (i).phase == TouchPhase.Ended) {
						mouseinputtouchindex = -1;
						mouseinputselected = false;
			 
						//reset joystick to original position
						mouseinput.transform.position = new Vector3 (mouseinputinitialtouchposition.x, mouseinputinitialtouchposition.y, 0);	
						axisinput = new Vector2 (0, 0);				
					}
			 
					//we update the position of the joystick only when it was actually
					//touched, and we verify this by using the phase
					else if (Input.GetTouch (i).phase == TouchPhase.Moved) {
						//current touch position
						currenttouchposition = Input.GetTouch (i).position;
						
						//scale the input area into values between 0 and 1
						currenttouchposition.x = currenttouchposition.x / Screen.width;
						// Dividing x and y by different screen sizes stretches the circle on
						// non-square screens. The clamp is applied in that stretched space.
						currenttouchposition.y = currenttouchposition.y / Screen.height;
				 
						//clamps joystick so it doesnt go over the limit
						mouseinput.transform.position = Vector3.ClampMagnitude (new Vector3 (
							currenttouchposition.x - mouseinputinitialtouchposition.x,
							currenttouchposition.y - mouseinputinitialtouchposition.y,
							0),
							inputradius) +
											 new Vector3 (mouseinputinitialtouchposition.x,
						            mouseinputinitialtouchposition.y,
						             0);
			 
						//major chunk of mouse input management, difference between initial touch position
						//and current position is assigned to the mouse axes
						axisinput.x = (mouseinput.transform.position.x - mouseinputinitialtouchposition.x) / inputradius;
						axisinput.y = (mouseinput.transform.position.y - mouseinputinitialtouchposition.y) / inputradius;
					}
					break;
				}
			}
		}
	}
	else
	{
		
		movefrontselected = false;
		movebackselected = false;
		moveleftselected = false;
		moverightselected = false;
		moveLeftLowerSelected = false;
		moveRightLowerSelected = false;
		moveLeftUpperSelected = false;
		moveRightUpperSelected = false;
		if (mouseinputselected)
		{
			mouseinputselected = false;
			
			//reset joystick to original position
			mouseinput.transform.position = 
				new Vector3 (mouseinputinitialtouchposition.x, mouseinputinitialtouchposition.y, 0);
			
			axisinput = new Vector2(0, 0);
		}
	}
}
	private void ViewArcadia()
	{
		// This only runs while some control is still visible, so the switch happens once per entry
		// into the view. Default is what brings the controls back.
		if (holder.activeSelf == true || move.activeSelf == true || mouseinput.activeSelf == true)
		{
			if (arcadiacam != null)
			arcadiacam.SetActive (true);
			fpcam.camera.depth = -1;
			holder.SetActive (false);
			move.SetActive (false);
			darrow.SetActive (false);
			strafelarrow.SetActive (false);
			straferarrow.SetActive (false);
			mouseinput.SetActive (false);
			backbutton.SetActive (true);
			fpcam.SetActive (false);
			rotationArrows.SetActive (false);
		}
	}
	/// <summary>
	/// This hides the controls but leaves fpcam and Obelixcam as they are, and shows no back
	/// button.
	/// </summary>
	public void ViewObelix()
	{
		if (holder.activeSelf == true || move.activeSelf == true || mouseinput.activeSelf == true)
		{
			holder.SetActive (false);
			move.SetActive (false);
			darrow.SetActive (false);
			strafelarrow.SetActive (false);
			straferarrow.SetActive (false);
			rotationArrows.SetActive (false);
			mouseinput.SetActive (false);
		}
	}
	private void ViewBottle()
	{
		if (holder.activeSelf == true || move.activeSelf == true || mouseinput.activeSelf == true)
		{
			fpcam.SetActive(false);
			if(Bottlecam != null)	
				Bottlecam.SetActive(true);
			fpcam.camera.depth = -1;
			holder.SetActive (false);
			move.SetActive (false);
			darrow.SetActive (false);
			strafelarrow.SetActive (false);
			straferarrow.SetActive (false);
			mouseinput.SetActive (false);
			backbutton.SetActive (true);
			rotationArrows.SetActive (false);
		}
	}
	private void ViewSecretaryCam()
	{
		if (holder.activeSelf == true || move.activeSelf == true || mouseinput.activeSelf == true)
		{
			fpcam.SetActive(false);
			if(secretarycam != null)	
				secretarycam.SetActive(true);
			fpcam.camera.depth = -1;
			holder.SetActive (false);
			move.SetActive (false);
			darrow.SetActive (false);
			strafelarrow.SetActive (false);
			straferarrow.SetActive (false);
			mouseinput.SetActive (false);
			backbutton.SetActive (true);
			rotationArrows.SetActive (false);
		}
	}

	private void ViewBarrelGun()
	{
		if (holder.activeSelf == true || move.activeSelf == true || mouseinput.activeSelf == true)
		{
			fpcam.SetActive(false);
			if(barrelgunCam != null)	
				barrelgunCam.SetActive(true);
			fpcam.camera.depth = -1;
			holder.SetActive (false);
			move.SetActive (false);
			darrow.SetActive (false);
			strafelarrow.SetActive (false);
			straferarrow.SetActive (false);
			mouseinput.SetActive (false);
			backbutton.SetActive (true);
			rotationArrows.SetActive (false);
		}
	}

	public selectChest caveChest;
}
