/*
 * On a left click, raycasts from cam's camera against this collider alone. It acts only when
 * AnimatorControllerEventHandler.upperMiddlePicDropOpenDone is 14, which ties this drawer to the
 * picture drop, and then plays audio and sets UpperRightDrawerC1.
 */
using UnityEngine;

public class UpperRightDrawerC1Script : MonoBehaviour {

	[SerializeField]
	private GameObject animatorHolderSecretaryMain;
	public GameObject cam;
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			if(cam.activeSelf)
			{
				Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				
				if(collider.Raycast(ray, out hit, 100.0f))
				{
					if(hit.collider.gameObject == gameObject && AnimatorControllerEventHandler.upperMiddlePicDropOpenDone == 14)
					{
						audio.Play();
						animatorHolderSecretaryMain.GetComponentInChildren<Animator>().SetBool("UpperRightDrawerC1",true);
						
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
