/*
 * Moves a CharacterController from two on-screen joysticks while enableCheckObject is active, and
 * turns both joysticks off otherwise. The movement stick gives a direction in the player's local
 * frame. Its speed comes from whichever axis is larger: forward, backward or sidestep speed times
 * that axis's size. Vertical speed carries over between frames for jumps and gravity. The camera
 * stick turns the player around world up and tilts cameraPivot. Tilt input is dropped past
 * MaxCameraDown or MaxCameraUp.
 */
using System;

using UnityEngine;

public class PlayerMoveScript : MonoBehaviour
{
	public float forwardSpeed = 6f;
	public float backwardSpeed = 3f;
	public float sidestepSpeed = 4f;
	public float JumpSpeed = 8f;
	public float gravity = 20f;
	
	public Vector2 rotationSpeed = new Vector2(50f, 25f);
	public float MaxCameraDown = 40f;
	public float MaxCameraUp = 40f;
	
	public GameObject enableCheckObject;
	public EasyJoystick movementJoystic;
	public EasyJoystick cameraJoystic;
	public Transform cameraPivot;
	public CharacterController charactercontroller;
	
	private Vector3 MoveDirection;
	
	
	void Start ()
	{

	}
	
	void Update ()
	{
		if (enableCheckObject.activeSelf) {
			movementJoystic.enabled = true;
			cameraJoystic.enabled = true;
			ProcessPlayerMove ();
		} else {
			movementJoystic.enabled = false;
			cameraJoystic.enabled = false;
		}
	}
	
	void ProcessPlayerMove ()
	{
		// This must be read before MoveDirection is overwritten, because it holds last frame's
		// vertical speed.
		float verticalSpeed = MoveDirection.y;
		MoveDirection = transform.TransformDirection (movementJoystic.JoystickAxis.x, 0, movementJoystic.JoystickAxis.y);
		MoveDirection.Normalize ();
		
		Vector2 MagnitudeXY = new Vector2 (Mathf.Abs (movementJoystic.JoystickAxis.x), Mathf.Abs (movementJoystic.JoystickAxis.y));
		
		// For an axis of (0.3, -0.8), y is larger and negative, so the speed is backwardSpeed ×
		// 0.8, which is 2.4 with the defaults. On a tie, sidestep wins.
		if (MagnitudeXY.y > MagnitudeXY.x) {
			if (movementJoystic.JoystickAxis.y > 0) {
				MoveDirection *= forwardSpeed * MagnitudeXY.y;
			} else {
				MoveDirection *= backwardSpeed * MagnitudeXY.y;
			}
		} else {
			MoveDirection *= sidestepSpeed * MagnitudeXY.x;
		}
		if (charactercontroller.isGrounded) {
			verticalSpeed = 0;
			if (Input.GetButton ("Jump")) {
				// Jump replaces vertical speed, and is only possible while standing on the ground.
				verticalSpeed = JumpSpeed;
			}
		}
		MoveDirection.y = verticalSpeed;
		
		// Gravity is taken off the vertical speed kept from the previous frame, so falling speed
		// builds up.
		MoveDirection.y -= gravity * Time.deltaTime;
		
		charactercontroller.Move (MoveDirection * Time.deltaTime);
		
		Vector2 CameraAxis = cameraJoystic.JoystickAxis;
		CameraAxis.x *= rotationSpeed.x * Time.deltaTime;
		CameraAxis.y *= rotationSpeed.y * Time.deltaTime;
		// Below 180 the pivot is tilted down by that many degrees. Above 180 it is tilted up by
		// 360 minus the angle, so 350 means 10 degrees up. Only input that would tilt further past
		// the limit is zeroed.
		if (cameraPivot.rotation.eulerAngles.x < 180) {
			if (cameraPivot.rotation.eulerAngles.x > MaxCameraDown && CameraAxis.y < 0) {
				CameraAxis.y = 0;
			}
		}
		if (cameraPivot.rotation.eulerAngles.x > 180) {
			if (360 - cameraPivot.rotation.eulerAngles.x > MaxCameraUp && CameraAxis.y > 0) {
				CameraAxis.y = 0;
			}
		}
		
		transform.Rotate (0, CameraAxis.x, 0, Space.World);
		cameraPivot.Rotate (-CameraAxis.y, 0, 0);
	}
}
