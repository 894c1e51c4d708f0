using UnityEngine;

public class RightHookColliderScript : MonoBehaviour
{
	public GameObject cam;
	public static int objectwhat;	//This determines the position of pipes

	void Update()
	{
		if (Input.GetMouseButtonDown (0)) {
			if (cam.activeSelf) {
				Ray ray = cam.GetComponentInChildren<Camera> ().ScreenPointToRay (Input.mousePosition);
	
	
				RaycastHit hit;
				if (Physics.Raycast (ray, out hit, 100.0f)) {
					if (collider == hit.collider) {
				
				
						if (OrbitAroundTheHandleSecretaryCamera.internalcheck == 3) {
							// The hook script polls for 5 and then starts its second movement
							// chain.
							objectwhat = 5;
							audio.Play ();
							OrbitAroundTheHandleSecretaryCamera.internalcheck = 1; //This is done because the pipe event will again start as soon  as this is triggered
							gameObject.SetActive (false);
						}
					}
				}
			}
		}
	}
}
