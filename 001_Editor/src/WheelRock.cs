/*
 * A click slides the rock along its negative right axis at 0.1 units per second for one second and
 * hides the steam. The reset to the start position, with the steam shown again, happens only
 * between 8 and 8.5 seconds after the click. The reset also disables this object's collider, so
 * the rock no longer receives clicks.
 */
using UnityEngine;

public class WheelRock : MonoBehaviour {

	public GameObject steam;
	
	Vector3 pos;
	public float pushtime;
	public bool push;
	
	// Use this for initialization
	void Start () {
		pos = transform.position;
		push = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (push == true) {
			transform.Translate(-transform.right * Time.deltaTime * 0.1f);
			
			if (Time.time - pushtime > 1) {
				push = false;
				steam.SetActive (false);
			}
		}
		
		else {
			if (Time.time - pushtime > 8 && Time.time - pushtime < 8.5f) {
				transform.position = pos;
				steam.SetActive (true);
				collider.enabled = false;
			}
		}
		
	}
	
	void OnMouseDown () {
		AudioInventoryObj.steamrock = true;
		pushtime = Time.time;
		push = true;
	}
	
}
