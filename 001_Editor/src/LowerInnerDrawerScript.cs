/*
 * On a click that reaches this object's collider, plays its audio and sets the LowerInnerDrawer
 * animator bool. This happens only while AnimatorControllerEventHandler.lowerAllDrawersEventOutput
 * equals 5, and only if the camera object is active.
 */
using UnityEngine;

public class LowerInnerDrawerScript : MonoBehaviour {

	[SerializeField]
	private GameObject animatorHolderSecretaryMain;
	public GameObject cam;
	
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			if(cam.activeSelf){
				Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if(collider.Raycast(ray,out hit,100.0f))
				{
					if(hit.collider.gameObject == this.gameObject){
						if(AnimatorControllerEventHandler.lowerAllDrawersEventOutput==5f){
						audio.Play();
						animatorHolderSecretaryMain.GetComponentInChildren<Animator>().SetBool("LowerInnerDrawer",true);
						}
					}
				}
			}else{
				if(Debug.isDebugBuild){
					Debug.Log ("Camera is disabled!");
				}
			}
		}	
	}
}
