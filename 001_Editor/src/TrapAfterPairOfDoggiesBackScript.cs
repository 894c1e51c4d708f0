/*
 * While FPlayer stays in this trigger, it keeps the Trap4Running animation component disabled.
 */
using UnityEngine;

public class TrapAfterPairOfDoggiesBackScript  : MonoBehaviour {

	public Animation Trap4Running;

	public GameObject FPlayer;

	void OnTriggerStay (Collider other) {
	    if (other.gameObject == FPlayer.gameObject) {
	        Trap4Running.enabled = false;
	    }
	}
}
