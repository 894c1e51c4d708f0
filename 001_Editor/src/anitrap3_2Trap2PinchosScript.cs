/*
 * Each physics step the player stays inside this trigger costs 0.1 shared health; with a 0.02 s
 * fixed step that is 5 per second.
 */
using UnityEngine;

public class anitrap3_2Trap2PinchosScript : MonoBehaviour {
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
