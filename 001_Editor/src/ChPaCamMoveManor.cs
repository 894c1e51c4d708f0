/*
 * Orbit camera with this object as the yaw pivot and child as the pitch pivot, with cam kept
 * looking at the pivot. It runs every frame with no inventory check. One-finger drags rotate only
 * when the touch ray hits a collider named like col, pinches change distance by one unit per
 * second within the zoom limits, and yaw (unless freex) and pitch are clamped every frame.
 */
using UnityEngine;

public class ChPaCamMoveManor : MonoBehaviour 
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
	
	float touchsensitivity;
	
	Vector3 rot;
	Vector3 direction;
	Vector3 pos;
	
	Ray ray;
	RaycastHit hit;
	bool move;
	
	//for pinch
	float lastdistance;
	float distance;
	
	// Use this for initialization
	void Start () 
	{
		direction = new Vector3(0,0,0);
		distance = Vector3.Distance(cam.transform.position , this.transform.position);
		
		if(Application.platform == RuntimePlatform.Android)
		{
			touchsensitivity = 5f;
		}
		else
		{
			touchsensitivity = 1f;
		}
		
	} 
	
	// Update is called once per frame
	void Update () 
	{
		Move();
	}
	
	void Move()
	{
		move = false;
		
		if(Input.touchCount > 0)
		{
			if(Input.touchCount == 2)
			{
				// lastdistance starts at 0, so the first two-finger frame counts as a spread and
				// zooms in if the camera is farther than zoominlim.
				if(Vector3.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position) > lastdistance)
				{
					if(Vector3.Distance(cam.transform.position , this.transform.position) > zoominlim)
					{
						distance -= Time.deltaTime;
					}
					lastdistance = Vector3.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position);
				}
				else if(Vector3.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position) < lastdistance)
				{
					if(Vector3.Distance(cam.transform.position , this.transform.position) < zoomoutlim)
					{
						distance += Time.deltaTime;
					}
					lastdistance = Vector3.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position);
				}
				
				
				// The camera goes distance units behind the pivot along its own forward, and only
				// while two fingers are down.
				direction.z = -distance;
				pos = cam.transform.rotation * direction + this.transform.position;
				cam.transform.position = pos;
			}
			else
			{
				ray = cam.ScreenPointToRay(Input.GetTouch(0).position);
				// A touch counts only if the ray hits, within 20 units, a collider whose name
				// equals col's name.
				if(Physics.Raycast(ray , out hit , 20))
					if(hit.collider.name == col.name)
				{
					move = true;
				}
				
				if(move)
				{
					this.transform.Rotate(0f, Input.GetTouch(0).deltaPosition.x * 3f * Time.deltaTime * touchsensitivity, 0f);
					// Dragging up gives a negative pitch change, scaled by 3 and the platform
					// sensitivity.
					child.transform.Rotate(Input.GetTouch(0).deltaPosition.y * -3f * Time.deltaTime * touchsensitivity, 0f, 0f);
				}
			}
		}
		
		if(!freex)
		{
			rot = this.transform.localEulerAngles;
			// Angles above 180 are made negative before clamping; for example, 340 becomes -20 and
			// is then held within xlowlim..xuplim.
			if(rot.y > 180)
				rot.y-= 360;
			rot.y = Mathf.Clamp(rot.y , xlowlim , xuplim);
			this.transform.localEulerAngles = rot;
		}
		
		rot = child.transform.localEulerAngles ;
		
		if(rot.x > 180)
			rot.x-= 360;
		
		rot.x = Mathf.Clamp(rot.x , ylowlim , yuplim);
		
		child.transform.localEulerAngles = rot;
		
		
		cam.transform.LookAt(this.transform);
	}
}
