/*
 * Picks the middle needle while the orbit camera is in its free-rotation stage. It records 10 in
 * objectwhat, plays the clip at the needle, returns the orbit camera to its reset stage and
 * deactivates the needle.
 */
using UnityEngine;

public class MiddleNeedleColliderScript : MonoBehaviour {
	public GameObject cam;
	public static int objectwhat;
	public AudioClip Clip;

	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			if(cam.activeSelf){
				Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if(Physics.Raycast(ray,out hit,100.0f))
				{
					if(this.collider==hit.collider){
						if(OrbitAroundTheHandleSecretaryCamera.internalcheck==3){
							objectwhat=10;
							AudioSource.PlayClipAtPoint(Clip, transform.position, audio.volume);
							OrbitAroundTheHandleSecretaryCamera.internalcheck = 1;
							this.gameObject.SetActive(false);
						}
					}
				}
			}
		}
	}
}
