using UnityEngine;

public class FirstPersonExterior : MonoBehaviour 
{

	//Horizontal mouse acceleration variable for first person controller.
	private float horizontalrotationaxis;
	//Rotation speed variable for first person controller.
	private float rotationspeed;

	//Vertical mouse acceleration variable for first person controller.
	private float verticalrotationaxis;
	//Range the player can look up and down.
	private float updownrange;
	//Forward and backward player movement control.
	private float forwardmovement = 0;
	//Side to side player movement control.
	private float sidemovement = 0;
	//Attaches players velocity to the vertical axis; allows jumping and falling.
	private float verticalvelocity = 0;
	//Walk Speed of the player through the maze.
	private float playerspeed;

	//Radius which the mouse direction icon can be moved; keeps view control.
	private float inputradius;

	//width and height of the UI icons
	private float uiwidth;
	private float uiheight;
	//screen alpha for the full screen fade overlays.
	public static float opacity;

	//used for scaling textures
	public Texture2D tex;
	public Texture2D tex2;
	private bool transit;

	private float scaledresx;
	private float scaledresy;

	private float alpha = 0.5f;

	private float initialresx = 2048;
	private float initialresy = 1536;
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

	//colors for UI assets
	private Color buttoncolor;
	private Color textcolor;
	private Color col;

	public static bool playerhurt;

	//Phisical speed of the player in the scene.
	private Vector3 speed;
	//Mouse input for first person controller.
	private Vector3 localrotation;
	//Current touch position used in second evaluations of mouse input.
	private Vector2 currenttouchposition;
	//Start position of mouse input, indicated by second mouse input which is always center.
	private Vector2 mouseinputinitialtouchposition;
	//Results of mouse input, direction and distance between mouse begin touch and drag in x, y axis.
	private Vector2 axisinput;

	//Character controller attached to the first person controller.
	private CharacterController charactercontroller;

	//gui texture panel and camera views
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
	public GameObject megabook;

	//Index of the current touch controlling the mouse input; used for tracking purposes.
	private int mouseinputtouchindex = -1;
	//Index of the current touch controlling the movement buttons; used for tracking purposes.
	private int movetouchindex = -1;

	//These are variables to indicate if the mouse input and movement controls are currently being tracked.
	private bool mouseinputselected;
	private bool movefrontselected;
	private bool movebackselected;
	private bool moveleftselected;
	private bool moverightselected;
	private bool moveLeftUpperSelected;
	private bool moveLeftLowerSelected;
	private bool moveRightUpperSelected;
	private bool moveRightLowerSelected;

	public GameObject backbutton;

	public GameObject skullcam;
	public GameObject treasurecam;
	public GameObject poisonWellcam;
	public GameObject cryptexcam;
	public GameObject fallcam;

	public GameObject laser1cam;
	public GameObject laser2cam;
	public GameObject laser3cam;
	public GameObject laser4cam;

	public GameObject miniCastleCam;
	public GameObject stoneCam;
	public GameObject iqboxcamera2;

	public static bool fallsequence;
	public static bool skullbox;
	public static bool treasurebox;
	public static bool poisonWell;
	public static bool cryptex;
	public static bool laser1;
	public static bool laser2;
	public static bool laser3;
	public static bool laser4;
	public static bool miniCastle;
	public static bool stone;
	public static bool iqboxcam2;

	private int i;

	//Start function before application begins running; inital sets and control.
	private void Start () 
	{
		playerspeed = 2.5f;
		rotationspeed = 40f;

		updownrange = 60;
		verticalvelocity = 0;
		verticalrotationaxis = 0;

		charactercontroller = GetComponent<CharacterController>();

		localrotation = new Vector3 (0, 0, 0);
		axisinput = new Vector2 (0, 0);

		//Scales the textures of all UI elements.
		ScaleTextures(move);
		ScaleTextures (holder);
		ScaleTextures (mouseinput);
		ScaleTextures (darrow);
		ScaleTextures (strafelarrow);
		ScaleTextures (straferarrow);

		Transform[] rotationControlArrows = rotationArrows.GetComponentsInChildren<Transform>();
		
		// Only children carrying a GUITexture are scaled. The rotationArrows parent itself is
		// included in GetComponentsInChildren and is skipped if it has none.
		foreach(Transform child in rotationControlArrows)
		{
			if(child.gameObject.GetComponent<GUITexture>() != null)
			{
				ScaleTextures(child.gameObject);
			}
		}

		AlignButtons ();

		// The joystick ray blocker is always re-enabled when this controller starts.
		if (jbr.enabled == false) {
			jbr.enabled = true;
		}

		//set player prefs

		//Store level for resuming expeirence.
		PlayerPrefs.SetString ("currentLevel", Application.loadedLevelName);

		// The laser close-up flags are static and survive scene loads, so they are cleared here.
		// The other close-up flags are not reset here.
		laser1 = false;
		laser2 = false;
		laser3 = false;
		laser4 = false;
	}

	void OnEnable ()
	{
		// OnEnable can run before Start. Default only toggles objects assigned in the inspector,
		// so it does not depend on anything Start sets up. The fade starts at 0.75 each time the
		// controller is enabled.
		Default ();
		transit = true;
		opacity = 0.75f;
	}
	
	//Update function runs every frame.
	private void Update () 
	{
		if (fallsequence == false) 
		{		
			
			// Only the first raised close-up flag in this chain is shown, in this priority order.
			// Free movement runs only when none of them is set.
			if (DestroyScript.inventorymenuopen == false && inventorypopup.activeSelf == false) 
			{
				//show skull
				if (skullbox) {
					ViewSkullBox ();
				}
				else if (treasurebox) {
					ViewTreasureBox ();
				}
				else if (poisonWell) {
					ViewPoisonWater ();
				}
				//Show cryptex
				else if (cryptex) {
					ViewCryptexCam ();
				}

				//Show laser
				else if (laser1) {
					ViewLaser1Cam ();
				}
				else if (laser2) {
					ViewLaser2Cam ();
				}
				else if (laser3) {
					ViewLaser3Cam ();
				}
				else if (laser4) {
					ViewLaser4Cam ();
				}

				//Mini Castle
				else if (miniCastle) {
					ViewMiniCastleCam();
				}

				//Stone
				else if (stone) {
					ViewStoneCam();
				}

				else if (iqboxcam2) {
					ViewIQBoxCam2();
				}
				else
				{
					// Any hidden control means a close-up view or menu was showing, so the full
					// walking setup and the first-person camera are restored.
					if (holder.activeSelf == false || move.activeSelf == false || mouseinput.activeSelf == false || darrow.activeSelf == false) {
						Default ();
					}

					//Only allow movement and touch/drag input if the character controller is enabled.
					if (charactercontroller.enabled == true) {
						Move ();
						TouchAndDrag ();
					}
				}
			} else {
				// While a menu or the inventory popup is open, all touch controls and the megabook
				// are hidden every frame. Default brings them back once the menu closes.
				holder.SetActive (false);
				move.SetActive (false);
				mouseinput.SetActive (false);
				darrow.SetActive(false);
				strafelarrow.SetActive(false);
				straferarrow.SetActive(false);
				
				rotationArrows.SetActive(false);
					
				megabook.SetActive(false);
			}

		} 

		else if (fallsequence && fpcam.activeSelf) 
		{
			//Inactivate the fp cam and the controls, and show the fall cam.
			fpcam.SetActive(false);
			fallcam.SetActive(true);
			mouseinput.SetActive(false);
			darrow.SetActive(false);
			strafelarrow.SetActive(false);
			straferarrow.SetActive(false);
			
			rotationArrows.SetActive(false);
			
			holder.SetActive(false);
			move.SetActive(false);
			
			megabook.SetActive(false);
		}
	}

	//Default camera setup for controlling around the scene.
	void Default()
	{
		// Default turns on every walking control and the first-person camera, and turns off every
		// close-up camera.
		holder.SetActive (true);
		move.SetActive (true);
		darrow.SetActive (true);
		mouseinput.SetActive (true);
		strafelarrow.SetActive (true);
		straferarrow.SetActive (true);
		
		rotationArrows.SetActive(true);
		
		megabook.SetActive(true);
		
		fpcam.SetActive (true);
		treasurecam.SetActive(false);
		skullcam.SetActive(false);
		poisonWellcam.SetActive(false);
		cryptexcam.SetActive(false);

		laser1cam.SetActive(false);
		laser2cam.SetActive(false);
		laser3cam.SetActive(false);
		laser4cam.SetActive(false);

		miniCastleCam.SetActive(false);
		stoneCam.SetActive(false);
		iqboxcamera2.SetActive(false);

		fpcam.camera.depth = 0;
	}
	
	//Update function every fixed interval of time (used for physics).
	private void FixedUpdate () 
	{
	}
		
	void OnGUI()
	{
		if (transit == true)
		{
			// The fade-in and the hurt flash both lower the same static opacity by 0.25 per
			// second, so they share one value. Starting from 0.75, the fade-in ends after 3
			// seconds. The hurt flash lasts only as long as the opacity that was set before
			// playerhurt became true.
			if (Event.current.type == EventType.Repaint)
				opacity -= 0.25f * Time.deltaTime;
			col = GUI.color;
			col.a = opacity;
			GUI.color = col;
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), tex);
			if (opacity <= 0)
			{
				transit = false;
			}
		}
		if (playerhurt == true)
		{
			if (Event.current.type == EventType.Repaint)
				opacity -= 0.25f * Time.deltaTime;
			col = GUI.color;
			col.a = opacity;
			GUI.color = col;
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), tex2);
			if (opacity <= 0)
			{
				playerhurt = false;
			}
		}
	}
	
	//Scale the textures based on the original size of the texture larger/smaller resolutions.
	private void ScaleTextures(GameObject body)
	{
		//Get the updated scaled x resolution of the UI element.
		scaledresx = (Screen.width * body.guiTexture.pixelInset.width) / initialresx;
		
		//Calculate the scaled y resolution based on the aspect ratio conservation.
		scaledresy = (scaledresx * body.guiTexture.pixelInset.height) / body.guiTexture.pixelInset.width;
		
		//Set the updated pixel inset of the gui texture.
		body.guiTexture.pixelInset = new Rect(-scaledresx/2,-scaledresy/2,scaledresx,scaledresy);
	}

	//Align the buttons propperly on the screen and store initial positions.
	private void AlignButtons()
	{
		//Store the width and height of the UI elemnents.
		uiwidth = holder.guiTexture.pixelInset.width/Screen.width;
		uiheight = holder.guiTexture.pixelInset.height/Screen.height;
		
		//Store the radius of the mouse input used for boundaries in input.
		inputradius = mouseinput.guiTexture.pixelInset.width/Screen.width;

		//Align the body buttons based on the generic UI widths and heights.
		holder.transform.position = new Vector3(1 - uiwidth, 1 * uiheight, 0);
		mouseinput.transform.position = new Vector3(1 - uiwidth, 1 * uiheight, 0);
		move.transform.position = new Vector3 (1.2f * uiwidth, 1.6f * uiheight, 0);
		darrow.transform.position = new Vector3(1.2f * uiwidth, 0.4f * uiheight, 0);
		strafelarrow.transform.position = new Vector3(0.5f * uiwidth, 1 * uiheight, 0);
		straferarrow.transform.position = new Vector3(1.9f * uiwidth, 1 * uiheight, 0);
		
		//reposition
		
		Transform lu = rotationArrows.transform.FindChild("LTArrow");
		Transform lbt = rotationArrows.transform.FindChild("LBArrow");
		Transform ru = rotationArrows.transform.FindChild("RTArrow");
		Transform rb = rotationArrows.transform.FindChild("RBArrow");
		
		lu.position = new Vector3(0.8f * uiwidth, 1.5f * uiheight);
		lbt.position = new Vector3(0.8f * uiwidth, 0.6f * uiheight);
		ru.position = new Vector3(1.6f * uiwidth, 1.5f * uiheight);
		rb.position = new Vector3(1.6f * uiwidth, 0.6f * uiheight);

		//Store the initial start position of the mouse ui at the center of the screen.
		mouseinputinitialtouchposition = mouseinput.transform.position;
	}
	
	//Based off of rotation and movement inputs, apply to the players character controller.
	private void Move()
	{
		//Calculate the horizontal mouse acceleration based on axisinput, character controller rotation speed, and delta time.
		horizontalrotationaxis = axisinput.x * rotationspeed * Time.deltaTime;

		//Store the vertical rotation axis using the local Euler angle of the first person camera.
		verticalrotationaxis = fpcam.transform.localEulerAngles.x;
		
		//Mimic inverse control for moving up and down, then convert to Euler Angles.
		verticalrotationaxis -= axisinput.y * rotationspeed * Time.deltaTime;
		
		//Convert the rotation vector into a readable set of angles.
		if(verticalrotationaxis > 180)
		{
			verticalrotationaxis = verticalrotationaxis - 360;
		}
		
		//Clamp the vertical rotation between the specified range.
		verticalrotationaxis = Mathf.Clamp(verticalrotationaxis, -updownrange, updownrange);

		//Set the local rotation of the first person camera for rotation up and down.
		localrotation = fpcam.transform.localEulerAngles;
		localrotation.x = verticalrotationaxis;
		fpcam.transform.localEulerAngles = localrotation;
		
		//Set the transfored rotation of the first person controller for rotation on the horizontal axis.
		transform.Rotate(0, horizontalrotationaxis, 0);

		//Movement selection for movement buttons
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
		
		//Side movement selection for movement left and right buttons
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
		
		// The diagonal speed is the square root of playerspeed, not playerspeed divided by the
		// square root of 2. With 2.5 each axis gets about 1.58, so a diagonal step covers about
		// 2.24 per second, against 2.5 for a straight step.
		float diagonalspeed = Mathf.Sqrt(playerspeed);
		
		// The diagonal buttons are checked after the straight ones and overwrite both axes, so a
		// held diagonal always wins over any straight button.
		if (moveLeftLowerSelected == true) 
		{
			sidemovement = -diagonalspeed;
			forwardmovement = -diagonalspeed;
		} 
		else if (moveRightLowerSelected == true) 
		{
			sidemovement = diagonalspeed;
			forwardmovement = -diagonalspeed;
		} 
		else if (moveRightUpperSelected == true) 
		{
			sidemovement = diagonalspeed;
			forwardmovement = diagonalspeed;
		} 
		else if (moveLeftUpperSelected == true) 
		{
			sidemovement = -diagonalspeed;
			forwardmovement = diagonalspeed;
		}
		
		//Apply a mimiced gravitational acceleration based off of gravity (used for jumping and falling)
		if (charactercontroller.isGrounded == false)
		{
			// Gravity is amplified five times. With the default Physics.gravity.y of -9.81, the
			// fall speed grows by about 49 per second while airborne, and it drops back to 0 on
			// landing.
			verticalvelocity +=  5 * Physics.gravity.y * Time.deltaTime;
		} 
		
		else if (verticalvelocity != 0) 
		{
			verticalvelocity = 0;
		}
		
		//Store the speed and transform to the the speed of the player, including gravity.
		speed = new Vector3 (sidemovement, verticalvelocity, forwardmovement);
		// The local (side, vertical, forward) speed is rotated by the controller's yaw into world
		// space before moving.
		speed = transform.rotation * speed;

		//Move the player using the calculated speed value.
		charactercontroller.Move (speed * Time.deltaTime);
	}
	
	//Controller for all mouse input and screen touches.
	private void TouchAndDrag()
	{

		//Check to make sure touches are on device.
		if (Input.touchCount > 0)
		{
			//Check if the mouse input touch is selected.
			i = 0;
			while(i < Input.touchCount)
			{
				// The look pad is grabbed only by a touch that begins on it. A finger that slides
				// onto it later does not take control of the view.
				if (Input.GetTouch(i).phase == TouchPhase.Began)
				{
					if(mouseinput.guiTexture.HitTest(Input.GetTouch(i).position))
					{
						mouseinputselected = true;
						mouseinputtouchindex = Input.GetTouch(i).fingerId;
						//Exit the loop when finger ID is found.
						break;
					}
				}
				i = i + 1;
			}
			
			//Check if player touch is within the front movement button input.
			i = 0;			
			while(i < Input.touchCount)
			{
				// Movement buttons have no phase check, so any touch inside a button counts every
				// frame it is held. The flag is cleared after each touch that misses and set on
				// the first touch that hits, which breaks the loop. With no hitting touch, the
				// flag ends up false.
				if(move.guiTexture.HitTest(Input.GetTouch(i).position))
				{
					movefrontselected = true;
					movetouchindex = Input.GetTouch(i).fingerId;
					//Exit the loop when finger ID is found.
					break;
				}
				movefrontselected = false;
				i = i + 1;
			}
			
			//Check if player touch is within the back movement button input.
			i = 0;			
			while(i < Input.touchCount)
			{
				if(darrow.guiTexture.HitTest(Input.GetTouch(i).position))
				{
					movebackselected = true;
					movetouchindex = Input.GetTouch(i).fingerId;
					//Exit the loop when finger ID is found.
					break;
				}
				movebackselected = false;
				i = i + 1;
			}
			
			//Check if player touch is within the left move button input.
			i = 0;
			while(i < Input.touchCount)
			{
				if(strafelarrow.guiTexture.HitTest(Input.GetTouch(i).position))
				{
					moveleftselected = true;
					movetouchindex = Input.GetTouch(i).fingerId;
					//Exit the loop when finger ID is found.
					break;
				}
				moveleftselected = false;
				i = i + 1;
			}
			
			//Check if player touch is within the right move button input.
			i = 0;
			while(i < Input.touchCount)
			{
				if(straferarrow.guiTexture.HitTest(Input.GetTouch(i).position))
				{
					moverightselected = true;
					movetouchindex = Input.GetTouch(i).fingerId;
					//Exit the loop when finger ID is found.
					break;
				}
				moverightselected = false;
				i = i + 1;
			}
			
			// The diagonal buttons are looked up by child name each frame, so renaming those
			// children breaks both the input here and the layout code.
			Transform leftUpper = rotationArrows.transform.FindChild("LTArrow");
			Transform leftLower = rotationArrows.transform.FindChild("LBArrow");
			Transform rightUpper = rotationArrows.transform.FindChild("RTArrow");
			Transform rightLower = rotationArrows.transform.FindChild("RBArrow");
			
			//Check if player touch is within the left upper move button input.
			i = 0;
			moveLeftUpperSelected = false;
			moveRightLowerSelected = false;
			moveLeftLowerSelected = false;
			moveRightUpperSelected = false;
			// All four diagonal buttons are tested in one loop. The first touch that hits any of
			// them breaks the loop; all four flags are cleared before it, so only the hit button
			// stays set.
			while(i < Input.touchCount)
			{
				if(leftUpper.guiTexture.HitTest(Input.GetTouch(i).position))
				{
					moveLeftUpperSelected = true;
					movetouchindex = Input.GetTouch(i).fingerId;
					//Exit the loop when finger ID is found.
					break;
				}
				moveLeftUpperSelected = false;
				
				if(rightLower.guiTexture.HitTest(Input.GetTouch(i).position))
				{
					moveRightLowerSelected = true;
					movetouchindex = Input.GetTouch(i).fingerId;
					//Exit the loop when finger ID is found.
					break;
				}
				moveRightLowerSelected = false;
				
				if(leftLower.guiTexture.HitTest(Input.GetTouch(i).position))
				{
					moveLeftLowerSelected = true;
					movetouchindex = Input.GetTouch(i).fingerId;
					//Exit the loop when finger ID is found.
					break;
				}
				moveLeftLowerSelected = false;
				
				if(rightUpper.guiTexture.HitTest(Input.GetTouch(i).position))
				{
					moveRightUpperSelected = true;
					movetouchindex = Input.GetTouch(i).fingerId;
					//Exit the loop when finger ID is found.
					break;
				}
				moveRightUpperSelected = false;
				
				i = i + 1;
			}
			
			if(mouseinputselected == true)
			{					
				//Find the touch corresponding to the mouse input id.
				i = 0;			
				while(i < Input.touchCount)
				{
					if(Input.GetTouch(i).fingerId == mouseinputtouchindex)
					{
						//If the mouse controller input is dragged.
						if(Input.GetTouch(i).phase == TouchPhase.Moved)
						{
							//Store the current touch position (x and y coordinates).
							currenttouchposition = Input.GetTouch(i).position;
							
							//Convert to a position on the screen by dividing by the screen width and height.
							currenttouchposition.x = currenttouchposition.x / (Screen.width);
							currenttouchposition.y = currenttouchposition.y / (Screen.height);
							
							//Move the mouse input ui using the clamped magnitude of the radius, adding back to initial touch position and converted back to vector 3.
							mouseinput.transform.position = Vector3.ClampMagnitude(new Vector3(currenttouchposition.x - mouseinputinitialtouchposition.x, currenttouchposition.y - mouseinputinitialtouchposition.y, 0), inputradius) 
								+ new Vector3(mouseinputinitialtouchposition.x, mouseinputinitialtouchposition.y, 0);
							
							//Store the results of the mouse input axis as an x,y float Vector2.
							axisinput.x = (mouseinput.transform.position.x - mouseinputinitialtouchposition.x)/inputradius;
							axisinput.y = (mouseinput.transform.position.y - mouseinputinitialtouchposition.y)/inputradius;
						}
						//If the mouse input touch tracking has ended.
						if(Input.GetTouch(i).phase == TouchPhase.Ended)
						{
							//Reset mouse input tracking variables to default.
							mouseinputtouchindex = -1;
							mouseinputselected = false;
							
							//Reset all UI elements to default conditions.
							mouseinput.transform.position = new Vector3(mouseinputinitialtouchposition.x, mouseinputinitialtouchposition.y, 0);
							
							axisinput = new Vector2(0,0);
						}
						//Exit while loop when finger id is found.
						break;
					}
					i = i + 1;
				}
			}
		}
		
		//If the touch count is 0, meaning there are no touches on device.
		else
		{
			if(movefrontselected == true)
			{
				movefrontselected = false;
			}
			
			if(movebackselected == true)
			{
				movebackselected = false;
			}
			
			if(moveleftselected == true)
			{
				moveleftselected = false;
			}
			
			if(moverightselected == true)
			{
				moverightselected = false;
			}
			
			if(moveLeftLowerSelected == true)
			{
				moveLeftLowerSelected = false;	
			}
			
			if(moveRightLowerSelected == true)
			{
				moveRightLowerSelected = false;	
			}
			
			if(moveLeftUpperSelected == true)
			{
				moveLeftUpperSelected = false;	
			}
			
			if(moveRightUpperSelected == true)
			{
				moveRightUpperSelected = false;	
			}
			
			if(mouseinputselected == true)
			{
				mouseinputselected = false;
				
				//Reset the position of the mouse input to default.
				mouseinput.transform.position = new Vector3(mouseinputinitialtouchposition.x, mouseinputinitialtouchposition.y, 0);
				
				axisinput = new Vector2(0,0);
			}
		}
	}

	//activation sequence for skullbox and the other close-up views

	void ViewSkullBox()
	{	
		// This guard lets the switch happen once. After it hides holder, move and mouseinput,
		// later frames skip it while the flag stays set. The same pattern repeats in every View
		// method below.
		if (holder.activeSelf == true || move.activeSelf == true || mouseinput.activeSelf == true) {
			fpcam.SetActive (false);

			skullcam.SetActive (true);
			// The first-person camera's depth is lowered so the close-up camera draws on top.
			// Default sets it back to 0.
			fpcam.camera.depth = -1;
			
			holder.SetActive(false);
			move.SetActive(false);
			darrow.SetActive(false);
			strafelarrow.SetActive(false);
			straferarrow.SetActive(false);
			mouseinput.SetActive(false);

			backbutton.SetActive (true);
			
			megabook.SetActive(false);
			
			rotationArrows.SetActive(false);
		}
	}

	void ViewTreasureBox()
	{	if (holder.activeSelf == true || move.activeSelf == true || mouseinput.activeSelf == true) {
			fpcam.SetActive (false);

			treasurecam.SetActive (true);
			fpcam.camera.depth = -1;
			
			holder.SetActive(false);
			move.SetActive(false);
			darrow.SetActive(false);
			strafelarrow.SetActive(false);
			straferarrow.SetActive(false);
			mouseinput.SetActive(false);
			
			backbutton.SetActive (true);
			
			megabook.SetActive(false);
			
			rotationArrows.SetActive(false);
		}
	}

	void ViewPoisonWater()
	{	if (holder.activeSelf == true || move.activeSelf == true || mouseinput.activeSelf == true) {
			fpcam.SetActive (false);
			
			poisonWellcam.SetActive (true);
			fpcam.camera.depth = -1;
			
			holder.SetActive(false);
			move.SetActive(false);
			darrow.SetActive(false);
			strafelarrow.SetActive(false);
			straferarrow.SetActive(false);
			mouseinput.SetActive(false);
			
			backbutton.SetActive (true);
			
			megabook.SetActive(false);
			
			rotationArrows.SetActive(false);
		}
	}

	void ViewCryptexCam()
	{
		if (holder.activeSelf == true || move.activeSelf == true || mouseinput.activeSelf == true) {
			fpcam.SetActive (false);
			
			cryptexcam.SetActive (true);
			fpcam.camera.depth = -1;
			
			holder.SetActive(false);
			move.SetActive(false);
			darrow.SetActive(false);
			strafelarrow.SetActive(false);
			straferarrow.SetActive(false);
			mouseinput.SetActive(false);
			
			backbutton.SetActive (true);
			
			megabook.SetActive(false);
			
			rotationArrows.SetActive(false);
		}
	}

	void ViewIQBoxCam2()
	{
		if (holder.activeSelf == true || move.activeSelf == true || mouseinput.activeSelf == true) {
			fpcam.SetActive (false);
			
			iqboxcamera2.SetActive (true);
			fpcam.camera.depth = -1;
			
			holder.SetActive(false);
			move.SetActive(false);
			darrow.SetActive(false);
			strafelarrow.SetActive(false);
			straferarrow.SetActive(false);
			mouseinput.SetActive(false);
			
			backbutton.SetActive (true);
			
			megabook.SetActive(false);
			
			rotationArrows.SetActive(false);
		}
	}


	void ViewLaser1Cam()
	{
		if (holder.activeSelf == true || move.activeSelf == true || mouseinput.activeSelf == true) {
			fpcam.SetActive (false);
			
			laser1cam.SetActive (true);
			fpcam.camera.depth = -1;
			
			holder.SetActive(false);
			move.SetActive(false);
			darrow.SetActive(false);
			strafelarrow.SetActive(false);
			straferarrow.SetActive(false);
			mouseinput.SetActive(false);
			
			backbutton.SetActive (true);
			
			megabook.SetActive(false);
			
			rotationArrows.SetActive(false);
		}
	}

	void ViewLaser2Cam()
	{
		if (holder.activeSelf == true || move.activeSelf == true || mouseinput.activeSelf == true) {
			fpcam.SetActive (false);
			
			laser2cam.SetActive (true);
			fpcam.camera.depth = -1;
			
			holder.SetActive(false);
			move.SetActive(false);
			darrow.SetActive(false);
			strafelarrow.SetActive(false);
			straferarrow.SetActive(false);
			mouseinput.SetActive(false);
			
			backbutton.SetActive (true);
			
			megabook.SetActive(false);
			
			rotationArrows.SetActive(false);

		}
	}

	void ViewLaser3Cam()
	{
		if (holder.activeSelf == true || move.activeSelf == true || mouseinput.activeSelf == true) {
			fpcam.SetActive (false);
			
			laser3cam.SetActive (true);
			fpcam.camera.depth = -1;
			
			holder.SetActive(false);
			move.SetActive(false);
			darrow.SetActive(false);
			strafelarrow.SetActive(false);
			straferarrow.SetActive(false);
			mouseinput.SetActive(false);
			
			backbutton.SetActive (true);
			
			megabook.SetActive(false);
			
			rotationArrows.SetActive(false);

		}
	}

	void ViewLaser4Cam()
	{
		if (holder.activeSelf == true || move.activeSelf == true || mouseinput.activeSelf == true) {
			fpcam.SetActive (false);
			
			laser4cam.SetActive (true);
			fpcam.camera.depth = -1;
			
			holder.SetActive(false);
			move.SetActive(false);
			darrow.SetActive(false);
			strafelarrow.SetActive(false);
			straferarrow.SetActive(false);
			mouseinput.SetActive(false);
			
			backbutton.SetActive (true);
			
			megabook.SetActive(false);
			
			rotationArrows.SetActive(false);

		}
	}

	void ViewMiniCastleCam()
	{
		if (holder.activeSelf == true || move.activeSelf == true || mouseinput.activeSelf == true) {
			fpcam.SetActive (false);
			
			miniCastleCam.SetActive (true);
			fpcam.camera.depth = -1;
			
			holder.SetActive(false);
			move.SetActive(false);
			darrow.SetActive(false);
			strafelarrow.SetActive(false);
			straferarrow.SetActive(false);
			mouseinput.SetActive(false);
			
			backbutton.SetActive (true);
			
			megabook.SetActive(false);
			
			rotationArrows.SetActive(false);
		
			}
	}

	void ViewStoneCam()
	{
		if (holder.activeSelf == true || move.activeSelf == true || mouseinput.activeSelf == true) {
			fpcam.SetActive (false);
			
			stoneCam.SetActive (true);
			fpcam.camera.depth = -1;
			
			holder.SetActive(false);
			move.SetActive(false);
			darrow.SetActive(false);
			strafelarrow.SetActive(false);
			straferarrow.SetActive(false);
			mouseinput.SetActive(false);
			
			backbutton.SetActive (true);
			
			megabook.SetActive(false);
			
			rotationArrows.SetActive(false);
		}
	}
}
