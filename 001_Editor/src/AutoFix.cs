using UnityEngine;

public class AutoFix : MonoBehaviour {

	// Use this for initialization
	void Start () {
		float w = (float)Screen.width;
		float h = (float)Screen.height;

		// Scales width relative to a 16:9 layout; 2400x1080 gives 2400/1920 = 1.25, and 1920x1080
		// gives 1.
		w = w/(1920f/1080f*h);
		transform.localScale = new Vector3(w, 1, 1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
