/*
 * Destroys this cube when a left click ray-hits it while upperRightSlideDown equals 22.
 */
using UnityEngine;

public class DummyCubeUpperRightDrawerScript : MonoBehaviour 
{
	public GameObject cam;
	[SerializeField] GameObject animatorHolderSecretaryMain;
	void Update()
	{
		if(Input.GetMouseButtonDown(0)) 
		{
			Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// Only this collider is tested, up to 100 units, so nothing in front of it can block
			// the click.
			if(collider.Raycast(ray,out hit,100)) 
			{
				if(hit.collider.gameObject == this.gameObject && AnimatorControllerEventHandler.upperRightSlideDown == (float)22)
				{
					Destroy(this.gameObject);
				}
			}
		}
	}
}
