/*
 * Walks forward at 1.9 units per second for six seconds, then turns, restarts the timer and walks
 * again, leaving the animator alone during jerusalem_scene.
 */
using UnityEngine;

public class manmovement : MonoBehaviour
{
	private float timer;
	public Animator animator;
	private bool turnknight;
	private Vector3 rot;
	
	void Start ()
	{
		animator = GetComponent<Animator>();
		rot = transform.rotation.eulerAngles;
	}
	
	void Update ()
	{
		timer += Time.deltaTime;
		if (timer < 6f) {
			transform.Translate (new Vector3 (0, 0, 1) * Time.deltaTime * 1.9f);
			} else {
			if (!controlfire.jerusalem_scene) {
				animator.SetBool ("idlestate", true);
			}
			turnknight=true;
		}
		if (turnknight) {
			// Yaw alternates 0 and 180. Three named objects instead settle on 90 and 270: e.g. 180
			// becomes 0, then 90.
			if (rot.y > 179f) {
				rot.y=0;
			} else if (rot.y <1f) {
				rot.y=180;
			}
			if (name == "f1Man_02" || name == "f5Man_01" || name == "FuseModel@walking_2" ) {
				if (rot.y > 89f) {
					rot.y=270;
				} else if (rot.y==0f) {
					rot.y=90;
				}
			}
			transform.eulerAngles = new Vector3 (rot.x, rot.y, rot.z);
			turnknight = false;
			timer = 0;
			if (!controlfire.jerusalem_scene) {
				animator.SetBool ("idlestate", false);
			}
		}
	}
}
