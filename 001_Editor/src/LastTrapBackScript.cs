/*
 * While the player stands in this trigger, enables the flipping trap's Animation component and
 * disables the swinging trap's.
 */
using UnityEngine;

public class LastTrapBackScript : MonoBehaviour {

	public GameObject FPlayer; 
	public Animation SwingingTrap;
	public Animation FlippingTrap;
	
	void OnTriggerStay(Collider other){
		if(other.gameObject == FPlayer.gameObject)
	    {
			FlippingTrap.enabled = true;
			SwingingTrap.enabled = false;
			
		}
	}
}
