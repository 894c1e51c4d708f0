/*
 * Tilts item open on the first click and closed on the second, easing its local Euler angles
 * toward openLimit or closeLimit every frame; clicks are ignored while playOpen or playClose is
 * set.
 */
using UnityEngine;

public class RotateMetal : MonoBehaviour {

	public int count;
	public GameObject item;
	public bool isOpen;
	public Vector3 itemRotation = new Vector3(0f, 0f, 0f);
	public Vector3 openLimit, closeLimit;
	public bool playOpen, playClose;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		itemRotation = item.transform.localEulerAngles;
		// The x angle comes back as 0 to 360; shifting values above 180 down (e.g. 300 to -60)
		// keeps it comparable with limits in -180 to 180.
		if (itemRotation.x > 180f) 
			itemRotation.x = itemRotation.x - 360f;


		if (count == 1 && isOpen == false) {
			playOpen = true;
			item.transform.localEulerAngles = Vector3.Lerp (itemRotation, openLimit, Time.deltaTime * 2f);
			// Because the easing never quite arrives, the angle is set to the limit once it is
			// within 0.05.
			if (Vector3.Distance (itemRotation, openLimit) < 0.05f) {
				item.transform.localEulerAngles = openLimit;
				isOpen = true;
				playOpen = false;
			}
		} else if (count == 2 && isOpen == true) {
			playClose = true;
			item.transform.localEulerAngles = Vector3.Lerp(itemRotation, closeLimit, Time.deltaTime*2f);
			if (Vector3.Distance(itemRotation, closeLimit) < 0.05f) {
				item.transform.localEulerAngles = closeLimit;
				isOpen = false;
				// Back to zero so a later click opens it again.
				count = 0;
				playClose = false;
			}
		}
	}

	public void OnMouseDown () {
		if (playOpen == false && playClose == false) {
			count = count + 1;
		}
	}
}
