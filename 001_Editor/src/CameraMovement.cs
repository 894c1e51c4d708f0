/*
 * Handles touch input in the first-person fountain puzzle and the finishing sequence. While fpcam
 * is active and the static gamefinished is false, touches pick a plate tagged RotationPlate and
 * tell its LeafMovement to turn left or right. Once gamefinished is true, the vessel sinks, the
 * door opens with a six-second cutscene, the puzzle controller is solved and bats appear ten
 * seconds later. ExteriorView, SetCamera and ObjectHitTest provide an orbit camera and a hit test.
 */
using UnityEngine;

public class CameraMovement : MonoBehaviour 
{
	//Variables set in inspector
	public GameObject target;
	public GameObject selectedleaf;
	private LeafMovement leafscript;
	public GameObject vessel;
	public GameObject fpcam;
	public GameObject lookobject;
	
	//Variables for camera movement
	private float xSpeed = 10.0f;
	private float ySpeed = 10.0f;
	
	
	private float yMinLimit = 20.0f;
	private float yMaxLimit = 60.0f;
	
	private Vector3 angles;
	
	private float xangle;
	private float yangle;
	
	private float xinc;
	private float yinc;
	
	private float rotationspeed = 3.0f;
	
	private float distance;
	private Vector3 temp;
	private Vector3 position;
	
	public Renderer vesselwater;
	private Color col;
	
	//For the touchscreen work
	
	private Ray ray;
	private RaycastHit hit;
	
	private bool objecthit;
	
	//Water level setup
	private Vector3 tempos;
	public static bool leaf7index = false;
	public static bool leaf7water = false;
	public static bool gamefinished = false;
	
	//door opening
	public GameObject door;
	private DoorScript script;
	private bool dooropen;
	
	//variables for scaring away bats
	public GameObject bat1;
	public GameObject bat2;
	public GameObject bat3;
	public GameObject bat4;
	public GameObject bat5;
	
	
	
	void Start()
	{
		temp = new Vector3(0,0,0);
		position = new Vector3(0,0,0);
		angles = new Vector3(0,0,0);
		dooropen = false;
		gamefinished = false;
		gamefinished = false;
	}
	
	void Update()
	{
		if (fpcam.activeSelf && gamefinished == false) 
		{
			TestTouch();
		}
		
		if (gamefinished) 
		{
			VesselGoDown();
		}
	}
	
	/// <summary>
	/// Seeds orbit state from the current rotation: yaw from the Y angle, pitch from X, an initial
	/// yaw drift of 0.1 and a 7.5-unit distance.
	/// </summary>
	void SetCamera()
	{
		angles = this.transform.eulerAngles;
		xangle = angles.y;
		yangle = angles.x;
		xinc = 0.1f;
		yinc = 0f;
		distance = 7.5f;
	}
	
	/// <summary>
	/// Orbits around target. A one-finger drag sets per-frame increments of 3 times the floored
	/// drag delta, and these decay by a quarter each frame (12, 9, 6.75...). Pitch is held between
	/// yMinLimit and yMaxLimit, and the camera sits distance units behind target along its
	/// rotation.
	/// </summary>
	void ExteriorView ()
	{
		if (Input.touchCount > 0 && Input.touchCount == 1) 
		{
			if (Input.GetTouch(0).phase == TouchPhase.Began) 
			{
				xinc = 0f;
				yinc = 0f;
			}
			
			if (Input.GetTouch(0).phase == TouchPhase.Moved) 
			{
				xinc = rotationspeed*Mathf.Floor(Input.GetTouch(0).deltaPosition.x);
				yinc = rotationspeed*Mathf.Floor(Input.GetTouch(0).deltaPosition.y);
			}
		}
		
		xangle += xinc * xSpeed * Time.deltaTime;
		yangle -= yinc * ySpeed * Time.deltaTime;
		
		xinc -= 0.25f*xinc;
		yinc -= 0.25f*yinc;
		
		yangle = ClampAngle(yangle, yMinLimit, yMaxLimit);
		
		temp.z = -distance;
		
		this.transform.rotation = Quaternion.Euler(yangle, xangle, 0);
		position = this.transform.rotation * temp + target.gameObject.transform.position;
		
		this.transform.position = position;
	}
	
	//Testing fingers touch for leaf selection and rotation
	void TestTouch ()
	{
		
		
		objecthit = false;
		
		if (Input.touchCount > 0) 
		{
			// A touch start picks the leaf. Later moves act only while the ray still hits a
			// collider with the selected leaf's name, so sliding off the plate does nothing.
			if (Input.GetTouch(0).phase == TouchPhase.Began) 
			{
				ray = fpcam.camera.ScreenPointToRay(Input.GetTouch(0).position);
				
				if (Physics.Raycast(ray, out hit)) 
				{
					if (hit.collider.tag == "RotationPlate") 
					{
						selectedleaf = hit.collider.gameObject;
						leafscript = selectedleaf.GetComponent<LeafMovement>();
					}
				}
			}
			
			else if (Input.GetTouch(0).phase == TouchPhase.Moved) 
			{
				ray = fpcam.camera.ScreenPointToRay(Input.GetTouch(0).position);
				
				
				if (Physics.Raycast(ray, out hit) && hit.collider.name == selectedleaf.name) 
				{
					// A positive X drag sets rotateleft and a negative one sets rotateright; a
					// zero delta changes nothing, and no new direction is given while
					// rotationstarted is set.
					if (Input.GetTouch(0).deltaPosition.x > 0 && !leafscript.rotationstarted) 
					{
						leafscript.rotateleft = true;
						leafscript.rotateright = false;
					} 
					else if (Input.GetTouch(0).deltaPosition.x < 0 && !leafscript.rotationstarted) 
					{
						leafscript.rotateleft = false;
						leafscript.rotateright = true;
					}
				}
			}
				
		}
		
	}
	
	/// <summary>
	/// Sets objecthit only when the first touch's ray from the main camera hits a collider named
	/// Base; a ray that hits nothing leaves objecthit unchanged.
	/// </summary>
	void ObjectHitTest ()
	{	
		if (Input.touchCount > 0) 
		{
			ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			if (Physics.Raycast(ray, out hit)) 
			{
				if (hit.collider.name == "Base") 
				{
					objecthit = true;
				} 
				else 
				{
					objecthit = false;
				}
			}
		} 
		else 
		{
			objecthit = false;
		}
	}
	
	/// <summary>
	/// Wraps at most once by 360 before clamping; for example, 370 becomes 10 and is then clamped
	/// up to a minimum of 20.
	/// </summary>
	static float ClampAngle (float angle, float min, float max) 
	{
		if (angle < -360)
			angle += 360;
		if (angle > 360)
			angle -= 360;
		return Mathf.Clamp(angle, min, max);
	}
	
	void VesselGoDown()
	{
		if (vessel.transform.localPosition.y > 0.41f) 
		{
			// dooropen makes this block run only on the first sinking frame; later frames only
			// lower the vessel and fade in the water.
			if (!dooropen) 
			{
				dooropen = true;
				script = door.GetComponent<DoorScript>();
				script.open = true;
				script.hittime = Time.time;
				FirstPersonView.staticam = false;
				AudioInventoryObj.door2open = true;
				Cutscenes.cutscenetime = 6.0f;
				Cutscenes.lookobject = lookobject.gameObject;
				Cutscenes.cutscenestarttime = Time.time;
				Cutscenes.cutscene = true;
				AudioInventoryObj.fountainfilled = true;

				PuzzleElementController controller = GetComponent<PuzzleElementController>();
				if(Debug.isDebugBuild)
				{
					Debug.Log("Foundtain puzzle is solved - elementController " + controller);
				}
				if(controller != null)
				{
					controller.SolvePuzzle();
				}

				Invoke("ScareBats", 10.0f);
			}
			
			tempos = vessel.transform.localPosition;
			// The vessel drops by deltaTime squared per frame. At 60 fps that is about 0.00028 per
			// frame, or roughly 0.017 units per second, so the descent gets slower as the frame
			// rate rises.
			tempos.y -= Time.deltaTime * Time.deltaTime;
			vessel.transform.localPosition = tempos;
			
			col = vesselwater.renderer.material.color;
			
			col.a = Mathf.Lerp(col.a, 1.0f, Time.deltaTime * 0.5f);
			vesselwater.renderer.material.color = col;
		}
	}

	public void ScareBats()
	{
		bat1.SetActive (true);
		bat2.SetActive (true);
		bat3.SetActive (true);
		bat4.SetActive (true);
		bat5.SetActive (true);
	}
}
