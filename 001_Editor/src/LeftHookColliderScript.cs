/*
 * On a left click while cam is active, if this collider is the nearest hit and internalcheck is 3,
 * stores 8 in objectwhat, plays its AudioSource and hides itself.
 */
using UnityEngine;

public class LeftHookColliderScript : MonoBehaviour 
{
	public GameObject cam;
	public static int objectwhat;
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
					objectwhat = 8;
					audio.Play();

					// Resetting to 1 makes later clicks fail the internalcheck test until it is 3
					// again.
					OrbitAroundTheHandleSecretaryCamera.internalcheck = 1;
					this.gameObject.SetActive(false);
				}
			}
		}
	}
}
