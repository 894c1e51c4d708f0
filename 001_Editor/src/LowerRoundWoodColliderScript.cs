/*
 * Lets the player pick this piece while the orbit camera is in its free-rotation stage. When it is
 * the first collider under a click, the script records 13 in objectwhat and plays its clip. It
 * then sends the orbit camera back to its reset stage and hides itself.
 */
using UnityEngine;

public class LowerRoundWoodColliderScript : MonoBehaviour {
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
						 	objectwhat=13;
							// PlayClipAtPoint plays from a temporary source, so the sound
							// continues after this object is deactivated below.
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
