/*
 * A click whose nearest ray hit is this collider, while the orbit script's internalcheck is 3,
 * sets this class's objectwhat to 4. It also plays a sound, resets internalcheck to 1 and hides
 * this object.
 */
using UnityEngine;

public class RightFixerColliderScript : MonoBehaviour
{
	public GameObject cam;
	public static int objectwhat;
	
	void Update()
	{
		if (Input.GetMouseButtonDown (0)) {
			if (cam.activeSelf) {
				Ray ray = cam.GetComponentInChildren<Camera> ().ScreenPointToRay (Input.mousePosition);
			
			
				RaycastHit hit;
				if (Physics.Raycast (ray, out hit, 100.0f)) {
					if (collider == hit.collider) {
						if (OrbitAroundTheHandleSecretaryCamera.internalcheck == 3) {
							objectwhat = 4;
							audio.Play ();
							OrbitAroundTheHandleSecretaryCamera.internalcheck = 1;
							gameObject.SetActive (false);
						}
					}
				}
			}
		}
	}
}
