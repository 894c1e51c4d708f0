/*
 * Orbit camera in which this object is the yaw pivot, child is the pitch pivot, and cam looks at
 * the pivot. One-finger drags rotate the pivots, if needed only when the touch ray hits col.
 * Two-finger pinches change the camera distance within the zoom limits, and yaw and pitch are
 * clamped every frame. Nothing runs while InventoryManager.invpop is true.
 */
using UnityEngine;

public class ChPaCamMove : MonoBehaviour {
	
	public GameObject child;
	public Camera cam;
	public Collider col;
	public float xlowlim;
	public float xuplim;
	public float ylowlim; 
	public float yuplim;
	public float zoominlim;
	public float zoomoutlim;
	public float zoom_scale = 2.0f;
	
	public bool freex;
	
	public bool isColliderCheck = true;
	
	public bool inverty;
	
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
		
		// Drags turn five times faster on Android than on other platforms.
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
	void Update() 
	{
		
		if(!InventoryManager.invpop)
		{
			Move();
		}
	}

	void Move()
	{
		move = false;

		if(Input.touchCount > 0)
		{
			if(Input.touchCount == 2)
			{
				// Spreading the fingers shrinks distance while the camera is farther than
				// zoominlim, and pinching grows it while nearer than zoomoutlim. lastdistance
				// starts at 0, so the first two-finger frame reads as a spread.
				if(Vector3.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position) > lastdistance)
				{
					if(Vector3.Distance(cam.transform.position , this.transform.position) > zoominlim)
					{
						distance -= Time.deltaTime * zoom_scale;
					}
					lastdistance = Vector3.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position);
				}
				else if(Vector3.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position) < lastdistance)
				{
					if(Vector3.Distance(cam.transform.position , this.transform.position) < zoomoutlim)
					{
						distance += Time.deltaTime * zoom_scale;
					}
					lastdistance = Vector3.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position);
				}
	

				// The camera is placed only during two-finger input, distance units behind the
				// pivot along cam's own forward; for example, distance 3 with forward +z puts it 3
				// units toward -z.
				direction.z = -distance;
				pos = cam.transform.rotation * direction + this.transform.position;
				cam.transform.position = pos;
			}
			else
			{
				if(isColliderCheck)
				{	
					// The ray reaches at most 20 units, and the hit counts only if its collider's
					// name equals col's name.
					ray = cam.ScreenPointToRay(Input.GetTouch(0).position);
					if(Physics.Raycast(ray , out hit , 20))
						if(hit.collider.name == col.name)
						{
							move = true;
						}
				}
				else
				{
					move = true;
				}
				if(move)
				{
					this.transform.Rotate(0f, Input.GetTouch(0).deltaPosition.x * 3f * Time.deltaTime * touchsensitivity, 0f);
					if(inverty)
						child.transform.Rotate(Input.GetTouch(0).deltaPosition.y * 3f * Time.deltaTime * touchsensitivity, 0f, 0f);
					else
						child.transform.Rotate(Input.GetTouch(0).deltaPosition.y * -3f * Time.deltaTime * touchsensitivity, 0f, 0f);
				}
			}
		}
		
		if(!freex)
		{
			rot = this.transform.localEulerAngles;
			// Euler angles come back in the 0 to 360 range, so values above 180 are shifted
			// negative before clamping; for example, 350 becomes -10, which limits of -30..30 keep
			// rather than forcing it to 30.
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
   
		// Re-aims the camera at the pivot after any rotation or zoom.
		cam.transform.LookAt(this.transform);
	}
}
