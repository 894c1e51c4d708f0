/*
 * While the player stays inside this trigger, takes 0.5 health on every physics step and raises
 * the hurt overlay and hurt sound flags.
 */
using UnityEngine;

public class LastSwingingTrapScript : MonoBehaviour 
{
	public GameObject FPlayer;
	
	void OnTriggerStay(Collider other) 
	{
	    if(other.gameObject == FPlayer.gameObject)
	    {
			DestroyScript.playerhealth -=0.5f;
			FirstPersonBeach.playerhurt = true;
			FirstPersonBeach.opacity=0.75f;
			AudioInventoryObj.playerhurt=true;
		}
	}
}
