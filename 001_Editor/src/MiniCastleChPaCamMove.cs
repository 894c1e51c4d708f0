/*
 * Orbits cam around this object by touch, unless the camera animation is playing or the inventory
 * popup is open. A one-finger drag whose ray hits col yaws this object and pitches child; two
 * fingers pinch to change the orbit distance. Yaw is clamped to xlowlim..xuplim unless freex is
 * set, pitch is always clamped, and the camera then looks at this object.
 */
using UnityEngine;

public class MiniCastleChPaCamMove : MonoBehaviour
{
	public GameObject child;
	public Camera cam;
	
	public Collider col;
	
	public float xlowlim;
	public float xuplim;
	public float ylowlim;
	public float yuplim;
	
	public float zoominlim;
	public float zoomoutlim;
	
	public bool freex;
	
	private float touchsensitivity;
	
	private Vector3 rot;
	private Vector3 direction;
	private Vector3 pos;
	
	private Ray ray;
	private RaycastHit hit;
	
	private bool move;
	
	private float lastdistance;
	private float distance;
	
	public CameraAnimation camAnim;
	
	void Start ()
	{
		direction = new Vector3(0,0,0);
		distance = Vector3.Distance(cam.transform.position, this.transform.position);
		
		if (Application.platform == RuntimePlatform.Android)
		{
			touchsensitivity = 5f;
		}
		
		else
		{
			touchsensitivity = 1f;
		}
	}
	
	void Update()
	{
		if (!camAnim.playCam && !InventoryManager.invpop)
		{
			Move();
		}
	}
	
	void Move ()
	{
		move = false;
		
		
		
		if (Input.touchCount > 0)
		{
			if (Input.touchCount == 2)
			{
				
				// Zoom moves distance by deltaTime per frame, one unit per second whatever the
				// pinch speed; lastdistance starts at zero, so the first two-finger frame counts
				// as spreading.
				if (Vector3.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position) > lastdistance)
				{
					if (Vector3.Distance(cam.transform.position, this.transform.position) > zoominlim)
					{
						distance -= Time.deltaTime;
					}
					
					lastdistance = Vector3.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position);
				}
				
				else if (Vector3.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position) < lastdistance)
				{
					if (Vector3.Distance(cam.transform.position, this.transform.position) < zoomoutlim)
					{
						distance += Time.deltaTime;
					}
					
					lastdistance = Vector3.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position);
				}
				
				
				
				// The camera sits distance units behind this object along the camera's own
				// rotation, e.g. distance 5 places it 5 units back along its forward.
				direction.z = -distance;
				
				pos = cam.transform.rotation * direction + transform.position;
				
				cam.transform.position = pos;
			}
			
			else
			{
				ray = cam.ScreenPointToRay(Input.GetTouch(0).position);

				if (Physics.Raycast(ray, out hit, 20f))
				{
					
					
					// Rotation is allowed only when a collider within 20 units has the same name
					// as col.
					if (hit.collider.name == col.name)
					{
						move = true;
					}
				}
			
				if (move)
				{
					this.transform.Rotate(0, Input.GetTouch(0).deltaPosition.x *3 * Time.deltaTime*touchsensitivity, 0);
					child.transform.Rotate(Input.GetTouch(0).deltaPosition.y*-3 * Time.deltaTime*touchsensitivity, 0, 0);
				}
			}
		}
		
		if (!freex)
		{
			
			rot = this.transform.localEulerAngles;
			
			// Wrapping y above 180 to negative lets the clamp handle limits around zero, e.g. 350
			// becomes -10.
			if (rot.y > 180)
			{
				rot.y -= 360;
			}
			
			rot.y = Mathf.Clamp (rot.y, xlowlim, xuplim);
			this.transform.localEulerAngles = rot;
		}
		
		rot = child.transform.localEulerAngles;
			
		if (rot.x > 180)
		{
			rot.x -= 360;
		}
			
		rot.x = Mathf.Clamp (rot.x, ylowlim, yuplim);
		child.transform.localEulerAngles = rot;
		
		cam.transform.LookAt(this.transform);
		
		print (Vector3.Distance (cam.transform.position, this.transform.position));
	}
}
