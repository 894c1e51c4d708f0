/*
 * Hurts the player when the needles are clicked during two puzzle stages. Each hurting click takes
 * 0.2 off DestroyScript.playerhealth and raises the hurt flags and overlay opacity.
 */
using UnityEngine;

public class PainNeedlesScript : MonoBehaviour {
	public GameObject cam;
	private static int internalCheck1;
	private static int internalCheck2;
	private bool showWindow = false;
	public static int painGUICheck = 0;
	
	// Update is called once per frame
	void Update () {

		if (PistolRightFixerScript.coroutineCheck == 1) {
			// Once set, this latch is never cleared here, so the first hurting stage ends
			// permanently after the right fixer's coroutine has run.
			PainNeedlesScript.internalCheck1 = 1;
		}

		if (PistolLowerRoundWoodScript.coroutineCheck == 1) {
			PainNeedlesScript.internalCheck2 = 1;
		}

		if(Input.GetMouseButtonDown(0)){
			if(cam.activeSelf){
				Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if(Physics.Raycast(ray,out hit,100.0f))
				{
					if(this.collider==hit.collider){
						if(AnimatorControllerEventHandler.lowerInnerDrawerEventOutput==7f && PainNeedlesScript.internalCheck1==0){
						// The else-if limits each click to one penalty. For example, five
						// qualifying clicks take 1.0 off the health value.
						DestroyScript.playerhealth-=0.2f;
						FirstPersonBeach.playerhurt = true;
						FirstPersonBeach.opacity=0.75f;
						AudioInventoryObj.playerhurt = true;
						}else if (AnimatorControllerEventHandler.upperLeftSlideDown==21f && PainNeedlesScript.internalCheck2 == 0){
							DestroyScript.playerhealth-=0.2f;
							FirstPersonBeach.playerhurt = true;
							FirstPersonBeach.opacity=0.75f;
							AudioInventoryObj.playerhurt = true;
						}
					}
				}
			}else{
				if(Debug.isDebugBuild){
					Debug.Log ("Camera is disabled");
				}
			}
		}
	}
}
