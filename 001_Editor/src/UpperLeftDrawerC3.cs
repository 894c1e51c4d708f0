/*
 * Each frame, once PistolFrontFireScript.FrontFireDoneCheck is 1, sets the bools that move the
 * upper left drawers forward and slide them down. A left click that hits this collider while
 * PistolLowerBackFireScript.BackFireDoneCheck is 1 plays audio and sets UpperLeftDrawerC3.
 */
using UnityEngine;

public class UpperLeftDrawerC3 : MonoBehaviour {
	
	[SerializeField]
	private GameObject animatorHolderSecretaryMain;
	public GameObject cam;
	
	
	void Update () {
		if(PistolFrontFireScript.FrontFireDoneCheck == 1)
		{
			// Set again on every frame while the flag stays 1. Setting a bool that is already true
			// changes nothing in the animator.
			animatorHolderSecretaryMain.GetComponentInChildren<Animator>().SetBool("UpperLeftDrawersMoveForward",true);
			animatorHolderSecretaryMain.GetComponentInChildren<Animator>().SetBool("UpperLeftSlideDown",true);
		}

		if(Input.GetMouseButtonDown(0)){
			if(cam.activeSelf)
			{
				Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				
				if(collider.Raycast(ray, out hit, 100.0f)){
					if(hit.collider.gameObject == gameObject && PistolLowerBackFireScript.BackFireDoneCheck == 1){
						audio.Play();
						animatorHolderSecretaryMain.GetComponentInChildren<Animator>().SetBool("UpperLeftDrawerC3",true);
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
