/*
 * While the player stays in this trigger, each physics step takes 0.1 from the shared health and
 * raises the hurt flags.
 */
using UnityEngine;

public class anitrap3PinchosTrap4PinsColliderScript : MonoBehaviour {

	public GameObject FPlayer;

	void OnTriggerStay(Collider other){
		
		if(other.gameObject == FPlayer.gameObject){
			
			DestroyScript.playerhealth -= .1f;
			
			FirstPersonBeach.playerhurt = true;

			FirstPersonBeach.opacity = 0.75f;

			AudioInventoryObj.playerhurt = true;

		}

	}

}
