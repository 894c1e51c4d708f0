/*
 * While the player object stays inside this trigger, it sets the shared player health straight to
 * zero and raises the hurt flags.
 */
using UnityEngine;

public class anitrap2Cubo1Script : MonoBehaviour {
	public GameObject FPlayer;

	void OnTriggerStay(Collider other){

		if(other.gameObject == FPlayer.gameObject){

			DestroyScript.playerhealth = 0;
						
			FirstPersonBeach.playerhurt = true;

			FirstPersonBeach.opacity = 0.75f;

			AudioInventoryObj.playerhurt = true;

		}
	
	}
}
