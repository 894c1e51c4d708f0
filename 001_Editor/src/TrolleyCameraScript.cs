/*
 * Lets the player turn the trolley camera left and right by dragging a touch after pressing this
 * object's collider. The yaw is clamped to `leftlim`..`rightlim`. It also draws the trolley hurt
 * overlay, using the same fade logic as the Arcadia camera.
 */
using UnityEngine;

public class TrolleyCameraScript : MonoBehaviour {

	private bool mousedown;
	private Vector3 loceu;
	public float leftlim, rightlim;
	public Texture2D tex2;
	public static bool playerhurt;
	public static float opacity;
	private Color col;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(mousedown && Input.touchCount > 0){
			if(Input.GetTouch(0).phase == TouchPhase.Moved){
				loceu = transform.localEulerAngles;
				// Euler angles come back as 0–360, so they are remapped to -180–180 before
				// clamping. For example, 350 becomes -10, so limits such as -30..30 work across
				// zero.
				if(loceu.y>180)
					loceu.y-=360;
				// The horizontal finger movement in pixels, times `deltaTime`, times 2 gives the
				// yaw change in degrees.
				loceu.y+=Input.GetTouch(0).deltaPosition.x*Time.deltaTime*2;
				loceu.y = Mathf.Clamp(loceu.y, leftlim, rightlim);
				transform.localEulerAngles = loceu;
			}
		}
	}

	void OnGUI(){
		if(playerhurt){
			// The fade runs once per frame on `Repaint` only: 0.25 opacity per second, so 0.75
			// clears in 3 seconds.
			if (Event.current.type == EventType.Repaint)
				opacity -= 0.25f*Time.deltaTime;
			col = GUI.color;
			col.a = opacity;
			GUI.color = col;
			GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), tex2, ScaleMode.StretchToFill, true);
			if(opacity <= 0){
				playerhurt = false;
			}
		}
	}
	
	void OnMouseDown(){
		mousedown = true;
	}
	
	void OnMouseUp(){
		mousedown = false;
	}
}
