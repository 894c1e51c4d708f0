/*
 * Each frame, once PistolLeftHookScript.LeftHookDoneCheck is 1, sets the right drawers'
 * move-forward and slide-down bools. A click on this collider while
 * PistolLeftFixerScript.LeftFixerDoneCheck is 1 plays audio and sets UpperRightDrawerC3.
 */
using UnityEngine;

public class UpperRightDrawerC3Script : MonoBehaviour {

	[SerializeField]
	private GameObject animatorHolderSecretaryMain;
	public GameObject cam;



	void Update () 
	{
		if(PistolLeftHookScript.LeftHookDoneCheck == 1)
		{
			animatorHolderSecretaryMain.GetComponentInChildren<Animator>().SetBool("UpperRightDrawersMoveForward", true);
			animatorHolderSecretaryMain.GetComponentInChildren<Animator>().SetBool("UpperRightSlideDown", true);
		}


		// Both conditions are joined here, so a click while cam is inactive is ignored with no log
		// line.
		if(Input.GetMouseButtonDown(0) && cam.activeSelf){
				Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				
				if(collider.Raycast(ray, out hit, 100.0f))
				{
					if(hit.collider.gameObject == gameObject && PistolLeftFixerScript.LeftFixerDoneCheck == 1)
					{
						audio.Play();
						animatorHolderSecretaryMain.GetComponentInChildren<Animator>().SetBool("UpperRightDrawerC3",true);
						
					}
				}
			}
		

	}
}
