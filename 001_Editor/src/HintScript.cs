using UnityEngine;

public class HintScript : MonoBehaviour {

    public GameObject cam;
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	    // Visibility follows the camera object's own active flag each frame. Inactive parents are
	    // not considered.
	    if(cam.activeSelf)
        {
            renderer.enabled = true;
        }
        else
        {
            renderer.enabled = false;
        }
	}
}
