/*
 * On a left click while cam is active, if this collider is hit and internalcheck is 3, stores 3 in
 * objectwhat, plays Clip, resets internalcheck to 1 and hides itself.
 */
using UnityEngine;

public class FrontNeedleColliderScript : MonoBehaviour 
{
	public GameObject cam;
	public static int objectwhat;
	public AudioClip Clip;
	void Update()
	{
		if(Input.GetMouseButtonDown(0) && cam.activeSelf == true) 
		{
			Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(collider.Raycast(ray,out hit,100)) 
			{
				if(hit.collider.gameObject == this.gameObject && OrbitAroundTheHandleSecretaryCamera.internalcheck == 3)
				{
					objectwhat = 3;
					// PlayClipAtPoint plays through its own temporary source, so the sound keeps
					// going after this object is deactivated below.
					AudioSource.PlayClipAtPoint(Clip, transform.position, audio.volume);

					OrbitAroundTheHandleSecretaryCamera.internalcheck = 1;
					this.gameObject.SetActive(false);
				}
			}
		}
	}
}
