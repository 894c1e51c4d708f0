/*
 * On a left click, casts a ray from the camera under cam. If it hits this object while
 * PistolLowerWoodStraightScript.LowerWoodStraightDoneCheck is 1, it plays this object's audio and
 * sets the UpperLeftDrawerC1 animator bool.
 */
using UnityEngine;

public class UpperLeftDrawerC1 : MonoBehaviour {

	[SerializeField]
	private GameObject animatorHolderSecretaryMain;
	public GameObject cam;


	void Update () {
		if(Input.GetMouseButtonDown(0)){
			if(cam.activeSelf){
				Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				
				// collider.Raycast tests only this object's own collider, so other colliders in
				// front of it do not block the click.
				if(collider.Raycast(ray, out hit, 100.0f))
				{
					if(hit.collider.gameObject == gameObject && PistolLowerWoodStraightScript.LowerWoodStraightDoneCheck == 1){
						audio.Play();
						animatorHolderSecretaryMain.GetComponentInChildren<Animator>().SetBool("UpperLeftDrawerC1",true);
					}
				}
			}else{
				
				if(Debug.isDebugBuild){
					Debug.Log("Camera is disabled!");	
				}
			}
		}
	}
}
