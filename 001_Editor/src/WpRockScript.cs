using UnityEngine;

public class WpRockScript : MonoBehaviour {

	public TaphereExt tapext;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter (Collider col) {
	
		// A slide-camera hit costs 0.1 health unless the tap marker was already tapped.
		if (col.name == "SlideCamera" && !tapext.clicked) {
			DestroyScript.playerhealth = DestroyScript.playerhealth - 0.1f;
			
			SlideScript.playerhurt = true;
			SlideScript.opacity = 0.75f;
		}

	}
}
