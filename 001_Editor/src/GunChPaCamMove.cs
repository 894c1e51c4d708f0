/*
 * Lets one touch orbit a view. When the ray from cam through the first touch hits, within 20
 * units, a collider with col's name, horizontal drag yaws this object and vertical drag pitches
 * child. Every frame afterwards, yaw (unless freex) and the child's pitch are clamped to the
 * configured limits.
 */
using UnityEngine;

public class GunChPaCamMove : MonoBehaviour {

	private Vector3 rot;
	private Vector3 direction;
	private Vector3 pos;
	private Ray ray;
	private RaycastHit hit;
	private bool move;
	private float touchsensitivity;
	public GameObject child;
	public Camera cam;
	public Collider col;
	public float xlowlim;
	public float xuplim;
	public float ylowlim;
	public float yuplim;
	public float zoominlim;
	public float zoomoutlim;
	private float lastdistance;
	private float distance;
	public bool freex; 

	// Use this for initialization
	void Start () {

		direction = new Vector3(0f,0f,0f);
		distance = Vector3.Distance(cam.transform.position, transform.position);
		// On Android, drag deltas count five times as much as on other platforms.
		if (Application.platform == RuntimePlatform.Android){
			touchsensitivity = 5f;
		} else {
			touchsensitivity = 1f;
		}
	}
	
	void Update () {
		Move ();

		
		
	}


	void Move(){
		move = false;
		
		
		if(Input.touchCount > 0){
			ray = cam.ScreenPointToRay(Input.GetTouch(0).position);
			if(Physics.Raycast (ray, out hit, 20f))
			{	
				
				// The check compares names, so any collider named like col also starts a drag.
				if(hit.collider.name == col.name)
				{
					move = true;
				}
			}
			if (move == true) {
				transform.Rotate(0f, Input.GetTouch (0).deltaPosition.x * 3f * Time.deltaTime * touchsensitivity ,0);
				child.transform.Rotate(Input.GetTouch (0).deltaPosition.y * -3f * Time.deltaTime * touchsensitivity ,0f, 0f );
			}
		}

		if (freex == false) {
			rot = transform.localEulerAngles;
			// Angles above 180 become negative so that limits can span zero; for example, 350 is
			// clamped as −10.
			if (rot.y > 180) {
				rot.y -= 360f;
			}
			
			rot.y = Mathf.Clamp( rot.y, xlowlim, xuplim);
			transform.localEulerAngles = rot;
		}
		
		rot = child.transform.localEulerAngles;
		if (rot.x > 180f) {
			rot.x -= 360f;
		}
		
		rot.x = Mathf.Clamp( rot.x, ylowlim, yuplim);
		child.transform.localEulerAngles = rot;
		
		print (Vector3.Distance(cam.transform.position, transform.position));
	}
}
