/*
 * On a left click that ray-hits this cube while lowerInnerDrawerEventOutput equals 7, sets
 * conditionEventC and destroys the cube.
 */
using UnityEngine;

public class DummyCubeScript : MonoBehaviour 
{
	public GameObject cam;

	[SerializeField] GameObject animatorHolderSecretaryMain;

	public static bool conditionEventC;
	void Update()
	{
		if(Input.GetMouseButtonDown(0)) 
		{
			Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// collider.Raycast tests only this object's collider, so other colliders in front of
			// the cube never block the click.
			if(collider.Raycast(ray,out hit,100)) 
			{
				if(hit.collider.gameObject == this.gameObject && AnimatorControllerEventHandler.lowerInnerDrawerEventOutput == (float)7)
				{
					conditionEventC = true;
					Destroy(this.gameObject);
				}
			}
		}
	}
}
