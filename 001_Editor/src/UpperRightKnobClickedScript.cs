/*
 * Runs three checks each frame in this order. First, when picPuzzleClosed is 12, it opens the
 * upper middle drawer. Next, a click on this collider while
 * PistolRightHookScript.rightHookDoneCheck is 1 sets UpperRightKnobClicked, with no sound. Last,
 * when upperRightKnobPressed is 13, it sets UpperMiddlePicDropOpen.
 */
using UnityEngine;

public class UpperRightKnobClickedScript : MonoBehaviour {

	[SerializeField]
	private GameObject animatorHolderSecretaryMain;
	public GameObject cam;


	// Update is called once per frame
	void Update () {

		if(AnimatorControllerEventHandler.picPuzzleClosed == 12){
			animatorHolderSecretaryMain.GetComponentInChildren<Animator>().SetBool("UpperMiddleDrawerOpen",true);
		}


		if(Input.GetMouseButtonDown(0)){
			if(cam.activeSelf){
				Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				
				if(collider.Raycast(ray, out hit, 100.0f))
				{
					if(hit.collider.gameObject == gameObject && PistolRightHookScript.rightHookDoneCheck == 1)
					{
						animatorHolderSecretaryMain.GetComponentInChildren<Animator>().SetBool("UpperRightKnobClicked",true);
						
					}
				}
			}else{
				if(Debug.isDebugBuild){
					Debug.Log("Camera is disabled!");	
				}
			}
		}


		if(AnimatorControllerEventHandler.upperRightKnobPressed == 13)
		{
			animatorHolderSecretaryMain.GetComponentInChildren<Animator>().SetBool("UpperMiddlePicDropOpen",true);
		}
	}
}
