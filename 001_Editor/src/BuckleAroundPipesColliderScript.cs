using UnityEngine;

public class BuckleAroundPipesColliderScript : MonoBehaviour {
	
	public GameObject cam;
	/// <summary>
	/// Static, so the value outlives this object's deactivation; this class only ever writes 2 to
	/// it.
	/// </summary>
	public static int objectwhat ;
	public AudioClip Clip;
	
	
	// Update is called once per frame
	void Update () {
		// A click counts only if this collider is the nearest hit within 100 units and
		// internalcheck is 3. Setting internalcheck to 1 afterwards stops other parts claiming it.
		if (Input.GetMouseButtonDown(0) && cam.activeSelf == true)
		{		
				// Ray from the mouse position
            Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
				
				// Variable to track if the ray has collided or not
                RaycastHit hit;
				//It checks if the ray has collided
                if (Physics.Raycast (ray , out hit , 100) && collider == hit.collider && OrbitAroundTheHandleSecretaryCamera.internalcheck == 3)
                {
                    // registering which object was clicked on for further processing
                    objectwhat = 2;
                    AudioSource.PlayClipAtPoint(Clip, transform.position, audio.volume);
					// Resetting the other rays because we have already got our output for this module
                    OrbitAroundTheHandleSecretaryCamera.internalcheck = 1;
					// Deactivating the module
                    gameObject.SetActive(false);
                }
		}
	}
}
