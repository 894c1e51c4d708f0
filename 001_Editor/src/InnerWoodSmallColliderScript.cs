/*
 * On a left click while cam is active, if this collider is the nearest hit and internalcheck is 3,
 * stores 6 in objectwhat, plays Clip, resets internalcheck to 1 and hides itself.
 */
using UnityEngine;

public class InnerWoodSmallColliderScript : MonoBehaviour 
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
			if(Physics.Raycast(ray,out hit,100))
			{
				if(this.collider == hit.collider && OrbitAroundTheHandleSecretaryCamera.internalcheck == 3)
				{
					objectwhat = 6;
					AudioSource.PlayClipAtPoint(Clip, transform.position, audio.volume);

					// With internalcheck back at 1, the check above fails for later clicks until
					// something sets it to 3 again.
					OrbitAroundTheHandleSecretaryCamera.internalcheck = 1;
					this.gameObject.SetActive(false);
				}
			}
		}
	}
}
