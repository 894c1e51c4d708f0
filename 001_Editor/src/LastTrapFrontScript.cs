/*
 * While the player stands in this trigger, enables the swinging trap's Animation component and
 * disables the flipping trap's.
 */
using UnityEngine;

public class LastTrapFrontScript : MonoBehaviour 
{
	public GameObject FPlayer; 
	public Animation SwingingTrap;
	public Animation FlippingTrap;
	
	void OnTriggerStay(Collider other)
	{
		if(other.gameObject == FPlayer.gameObject)
	    {
			FlippingTrap.enabled = false;
			SwingingTrap.enabled = true;
			
		}
	}
}
