using UnityEngine;

/// <summary>
/// The pistol's pipes part, one of the *ColliderScript family: a click on it reports 1 in objectwhat.
/// </summary>
public class pipesPistolClickOnColliderScript : MonoBehaviour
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
					objectwhat = 1;
					AudioSource.PlayClipAtPoint(Clip, transform.position, audio.volume);
					OrbitAroundTheHandleSecretaryCamera.internalcheck = 1;
					this.gameObject.SetActive(false);
				}
			}
		}
	}
}
