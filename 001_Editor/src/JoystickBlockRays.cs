/*
 * On its first Update only, casts two rays from the camera through screen points built from the
 * arrow and mover positions. A ray that hits its matching blocker object moves that blocker to the
 * hit point and shrinks it.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Blocks rays from one joystick from passing through
/// </summary>
public class JoystickBlockRays : MonoBehaviour {
	public GameObject leftblock;
	public GameObject rightblock;
	public GameObject larr;
	public GameObject rarr;
	public GameObject mover;
	public Camera cam;
	Ray ray;
	RaycastHit hit;
	float posx;
	float posy;
	/// <summary>
	/// Guards the one-time placement; it resets only when Start runs.
	/// </summary>
	bool set;

	void Start () {	
		set = false;
	}
	
	void Update () {
		if(!set) {
			set = true;
			posy = mover.transform.position.y;
			// The positions are treated as viewport fractions and scaled to pixels; a mover y of
			// 0.2 on a 1080-pixel screen gives 216.
			posy = posy * Screen.height;
			// First ray x is midway between the two arrows, scaled by the screen width.
			posx = larr.transform.position.x + rarr.transform.position.x;
			posx = posx / 2.0f;
			posx = posx * Screen.width;
			ray = cam.ScreenPointToRay(new Vector2(posx, posy));
			if(Physics.Raycast(ray, out hit)) {
				if(hit.collider.gameObject == leftblock.gameObject) {
					leftblock.transform.position = hit.point;
					leftblock.transform.localScale = new Vector3(0.25f, 0.25f, 1.0f);	
				}
			}	
			// Second ray reuses the same y but takes the mover's own x.
			posx = mover.transform.position.x;
			posx = posx * Screen.width;
			ray = cam.ScreenPointToRay(new Vector2(posx, posy));
			if(Physics.Raycast(ray, out hit)) {
				if(hit.collider.gameObject == rightblock.gameObject) {
					rightblock.transform.position = hit.point;
					rightblock.transform.localScale = new Vector3(0.2f, 0.2f, 1.0f);	
				}
			}
		}
	}
}
