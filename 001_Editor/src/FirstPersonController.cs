/*
 * Drives a first-person character each frame from two on-screen joysticks. The movement stick sets
 * the ground velocity. The camera stick turns the whole body horizontally and tilts the camera
 * pivot vertically. Ground velocity is only recomputed while grounded, so in the air the last
 * horizontal velocity is kept while gravity builds up in the vertical part. Each frame the active
 * state of the underwater effect object is also copied into a shared global flag.
 */
using UnityEngine;

public class FirstPersonController : MonoBehaviour {
	
	public EasyJoystick movementJoystic;
	public EasyJoystick cameraJoystic;
	public Transform cameraPivot;
	CharacterController character;
	public GameObject UnderWaterEffectObject;
	GameObject CurrentActiveHintTriggerObject = null;
	float HintTriggerTime;

	public float forwardSpeed = 6.0f;
	public float backwardSpeed = 3.0f;
	public float sidestepSpeed = 4.0f;
	public float JumpSpeed = 8.0f;
	
	public float gravity = 20.0f;
	public Vector2 rotationSpeed = new Vector2(50, 25);
	public float MaxCameraDown = 40;
	public float MaxCameraUp = 40;
	
	
	//**************************************
	//for cross cheacking the camera rotation, we assumed that the inital rotation of the camera is
	//zero. 
	//360-camera's rotation x axis > maxCameraup means camera rot is negative
	// camera's rotation x axis < maxCameradown means camera rot is positive
	
	private Vector3 MoveDirection = Vector3.zero;
	
	
	// Use this for initialization
	void Start () {
		character = GetComponent<CharacterController>();
		
		if (Debug.isDebugBuild)
		{
			Debug.Log ("Hint.Puzzle0.Meesage.No1 "+GameUtil.GetLocalizationStringFromKey("Hint.Puzzle0.Meesage.No1"));
		}
	}

	void OnEnable()
	{
	}

	void OnDisable()
	{
	}

	
	
	// Update is called once per frame
	void Update () {
		ProcessPlayerMove ();

		GlobalController.IsPlayerUnderWaterState = this.UnderWaterEffectObject.activeSelf;
	}
	
	
	void ProcessPlayerMove()
	{
		if (character.isGrounded)
		{
			MoveDirection = transform.TransformDirection( new Vector3(movementJoystic.JoystickAxis.x, 0.0f, movementJoystic.JoystickAxis.y));
			MoveDirection.Normalize();

			Vector2 TJoyStickAxis = new Vector2(Mathf.Abs(movementJoystic.JoystickAxis.x), Mathf.Abs(movementJoystic.JoystickAxis.y));
			
			// The dominant stick axis picks the speed: for axis (0.3, -0.8) the y axis wins and is
			// negative, so the unit direction is scaled by backwardSpeed * 0.8 = 2.4.
			if (TJoyStickAxis.y > TJoyStickAxis.x)
			{
				if (movementJoystic.JoystickAxis.y > 0)
				{
					MoveDirection *= forwardSpeed* TJoyStickAxis.y;
				}
				else
				{
					MoveDirection *= backwardSpeed* TJoyStickAxis.y;	
				}
			}
			else
			{
				MoveDirection *= sidestepSpeed* TJoyStickAxis.x;
			}
		
		if (Input.GetButton("Jump")) 
			{
				MoveDirection.y = JumpSpeed;
			}
		}
		
		// Gravity is subtracted even while grounded, which keeps the controller pressed down
		// against the ground between moves.
		MoveDirection.y -= gravity * Time.deltaTime;
		
		character.Move(MoveDirection * Time.deltaTime);
		
		
		
		
		
		Vector2 ClawJoyAxis = cameraJoystic.JoystickAxis;
		
		ClawJoyAxis.x *= rotationSpeed.x * Time.deltaTime;
		
		
		
		ClawJoyAxis.y *= rotationSpeed.y * Time.deltaTime;
		
		// eulerAngles.x is reported in 0..360, and values under 180 mean the pivot is pitched
		// down; past MaxCameraDown, further negative stick input is zeroed.
		if (cameraPivot.rotation.eulerAngles.x < 180)
		{
			
			if (cameraPivot.rotation.eulerAngles.x > this.MaxCameraDown)
			{
				if (ClawJoyAxis.y < 0)
				{
					ClawJoyAxis.y = 0;
				}
			}
		}
		
		
		// Above 180 the pivot is pitched up, and 360 minus the angle gives the upward tilt (330
		// gives 30). Input is only blocked once a limit is passed, so pitch can exceed it by one
		// frame's step.
		if (cameraPivot.rotation.eulerAngles.x > 180)
		{
			if ((360- cameraPivot.rotation.eulerAngles.x) > this.MaxCameraUp)
			{
				
				if (ClawJoyAxis.y > 0 )
				{
					ClawJoyAxis.y = 0;
				}
			}
			
			
		}
		

		
		
		// Yaw turns the body around world up while pitch only tilts the pivot, so the movement
		// direction follows yaw but not pitch.
		transform.Rotate(0, ClawJoyAxis.x, 0, Space.World);
		cameraPivot.Rotate(-ClawJoyAxis.y, 0, 0);
		
	
		
		

	}

}
