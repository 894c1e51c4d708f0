/*
 * On a left click that hits this collider while PistolLowerInnerWoodScript.LowerInnerWoodDoneCheck
 * is 1, plays audio and sets the UpperRightDrawerC2 bool on the animator under
 * animatorHolderSecretaryMain.
 */
using UnityEngine;

public class UpperRightDrawerC2Script : MonoBehaviour {

	[SerializeField]
	private GameObject animatorHolderSecretaryMain;
	public GameObject cam;
	
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			if(cam.activeSelf)
			{
				Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				
				if(collider.Raycast(ray, out hit, 100.0f))
				{
				if(hit.collider.gameObject == gameObject && PistolLowerInnerWoodScript.LowerInnerWoodDoneCheck==1)
					{
						audio.Play();
						animatorHolderSecretaryMain.GetComponentInChildren<Animator>().SetBool("UpperRightDrawerC2",true);
						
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
