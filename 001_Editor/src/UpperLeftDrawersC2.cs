/*
 * On a left click, casts a ray from cam's camera at this object's collider. If it hits while
 * PistolMiddleNeedleScript.MiddleNeedleDoneCheck is 1, it plays audio and sets the
 * UpperLeftDrawerC2 animator bool.
 */
using UnityEngine;

public class UpperLeftDrawersC2 : MonoBehaviour {
	
	[SerializeField]
	private GameObject animatorHolderSecretaryMain;
	public GameObject cam;

	void Update () {
		if(Input.GetMouseButtonDown(0)){
			if(cam.activeSelf){
				Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				
				if(collider.Raycast(ray, out hit, 100.0f))
				{
					if(hit.collider.gameObject == gameObject && PistolMiddleNeedleScript.MiddleNeedleDoneCheck == 1){
						audio.Play();
						animatorHolderSecretaryMain.GetComponentInChildren<Animator>().SetBool("UpperLeftDrawerC2",true);
					}
				}
			}else{
				// When cam is inactive, the click does nothing, and a log line is written only in
				// debug builds.
				if(Debug.isDebugBuild){
					Debug.Log("Camera is disabled!");	
				}
			}
		}
	}
}
