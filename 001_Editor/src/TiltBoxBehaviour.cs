/*
 * While the tilt camera object is active, the box rises to ylim and turns toward a tilt target
 * read from the accelerometer. A string state machine moves from start to right to forward to left
 * on correct tilts and steps back on wrong ones. The final left tilt frees the key's physics,
 * notifies the open script and solves the puzzle element. Clicking the box requests the tilt
 * camera, and when that camera is inactive the box eases back to its starting pose.
 */
using UnityEngine;

public class TiltBoxBehaviour : MonoBehaviour {
	public GameObject tiltboxcamera;
	float xacc, yacc;
	/// <summary>
	/// The state is one of "start", "right", "forward" or "left". The code has no transition out of
	/// "left".
	/// </summary>
	string movement;
	public GameObject key;
	public Collider col;
	
	public GameObject tutorial;

	public GameObject inventory, inventorypopup;

	public TouchOpen tiltBoxOpenScript;

	public float ylim;
	Vector3 pos;
	Transform rot;
	Vector3 angles;
	public Transform leftrot, uprot, righttrot, downrot, camangle1, camangle2, camangle3;
	Transform target;

	float opentime;

	void Start () {
		movement = "start";
		// The key stays frozen and cannot be clicked until the final correct tilt releases it.
		key.rigidbody.isKinematic = true;
		key.collider.enabled = false;
		pos = transform.position;
		rot = transform;
		// The first target is the box itself, so the rotation Lerp does nothing until a tilt
		// passes the 0.4 threshold.
		target = rot;
		angles = transform.eulerAngles;
	}
	void Update () {
		if (tiltboxcamera.activeSelf)
		{
			// The fixed factor of 0.03 is not scaled by time: each frame closes 3% of the
			// remaining height gap, so the speed depends on frame rate.
			transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x,ylim,transform.position.z), 0.03f);
			transform.rotation = Quaternion.Lerp(transform.rotation, target.rotation, Time.deltaTime);
			TakeInputs();
		}
		else
		{
			if (tutorial.activeSelf)
				tutorial.SetActive(false);

			// The box returns to the position and angles captured in Start.
			transform.position = Vector3.Lerp(transform.position, pos, Time.deltaTime);
			transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(angles), Time.deltaTime);
		}

	}

	void TakeInputs() 
	{
		xacc = Input.acceleration.x;
		yacc = Input.acceleration.y;
		Tilt();
		// Each state also moves the camera toward its viewpoint with a factor of 5 * deltaTime.
		if (movement == "start")
		{
			tiltboxcamera.transform.position = Vector3.Lerp( tiltboxcamera.transform.position, camangle1.transform.position, 5 * Time.deltaTime );
			tiltboxcamera.transform.rotation = Quaternion.Lerp (tiltboxcamera.transform.rotation, camangle1.transform.rotation, 5 * Time.deltaTime );
			
			
			tutorial.SetActive(true);
			// Checking !animation.isPlaying stops the state from changing while a tilt animation
			// is still running.
			if (xacc > 0.4f && !animation.isPlaying)
			{
				movement = "right";
				animation.Play("tiltrightcorrect");
				Invoke("PlaySound",2f);
			}
		}
		else if (movement == "right")
		{
			tiltboxcamera.transform.position = Vector3.Lerp( tiltboxcamera.transform.position, camangle2.transform.position, 5 * Time.deltaTime );
			tiltboxcamera.transform.rotation = Quaternion.Lerp (tiltboxcamera.transform.rotation, camangle2.transform.rotation, 5 * Time.deltaTime );
			tutorial.SetActive(false);
			// Tilting up here is wrong: it plays "tiltleftwrong" and goes back to "start". This
			// check comes before the right-tilt check.
			if (yacc > 0.4f)
			{
				if (!animation.isPlaying)
				{
					movement = "start";
					animation.Play("tiltleftwrong");
				}
				
			}
			else if (xacc > 0.4f && !animation.isPlaying)
			{
				movement = "forward";
				animation.Play("tiltforwardcorrect");
				AudioInventoryObj.tiltchest3 = true;
			}
		}
		else if (movement == "forward")
		{
			tiltboxcamera.transform.position = Vector3.Lerp( tiltboxcamera.transform.position, camangle1.transform.position, 5 * Time.deltaTime );
			tiltboxcamera.transform.rotation = Quaternion.Lerp (tiltboxcamera.transform.rotation, camangle1.transform.rotation, 5 * Time.deltaTime );
			// Tilting down here is wrong and steps the state back to "right".
			if (yacc < -0.4f)
			{
				if (!animation.isPlaying)
				{
					movement = "right";
					animation.Play("tiltdownwardwrong");
				}
			}
			else if (xacc < -0.4f && !animation.isPlaying)
			{
				movement = "left";
				// opentime sets when the camera moves in the "left" state.
				opentime = Time.time;
				animation.Play("tiltleftcorrect");
				key.rigidbody.isKinematic = false; 
				key.collider.enabled = true;

				if (tiltBoxOpenScript != null)
				{
					tiltBoxOpenScript.TiltBoxOpened();
				}

				Invoke("PlaySound4",6f);

				if (GetComponent<PuzzleElementController>() != null)
					GetComponent<PuzzleElementController>().SolvePuzzle();
			}
		}
		else if (movement == "left")
		{
			// For the first 5 s after opening the camera stays where it is, from 5 s to 15 s it
			// moves to camangle3, and after that it returns to camangle1. At 8 s, for example, it
			// heads for camangle3.
			if (Time.time - opentime > 15)
			{
				tiltboxcamera.transform.position = Vector3.Lerp( tiltboxcamera.transform.position, camangle1.transform.position, 5 * Time.deltaTime );
				tiltboxcamera.transform.rotation = Quaternion.Lerp (tiltboxcamera.transform.rotation, camangle1.transform.rotation, 5 * Time.deltaTime );
			}
			else if (Time.time - opentime > 5)
			{
				tiltboxcamera.transform.position = Vector3.Lerp( tiltboxcamera.transform.position, camangle3.transform.position, 5 * Time.deltaTime );
				tiltboxcamera.transform.rotation = Quaternion.Lerp (tiltboxcamera.transform.rotation, camangle3.transform.rotation, 5 * Time.deltaTime );
			}
		}
	}

	void Tilt()
	{
		// x is checked before y, so a diagonal tilt with xacc 0.5 and yacc -0.6 targets righttrot.
		// If both values stay within ±0.4, target stays unchanged.
		if (xacc > 0.4f)
		{
			target = righttrot;
		}
		else if (xacc < -0.4f)
		{
			target = leftrot;
		}
		else if (yacc < -0.4f)
		{
			target = downrot;
		}
		else if (yacc > 0.4f)
		{
			target = uprot;
		}
	}

	void PlaySound()
	{
		AudioInventoryObj.tiltchest1 = true;
	}

	void PlaySound4()
	{
		AudioInventoryObj.tiltchest4 = true;
	}

	void OnMouseDown ()
	{
		// A click counts only while the inventory and its popup are closed and no cutscene is
		// running.
		if (!inventory.activeSelf && !inventorypopup.activeSelf && !Cutscenes.cutscene)
		{
			col.enabled = false;
			FirstPersonView.tiltboxcam = true;
		}
	}
}
