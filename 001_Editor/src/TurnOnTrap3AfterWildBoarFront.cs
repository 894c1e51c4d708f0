/*
 * While FPlayer stays here, Trap2Running is disabled and Trap3Running enabled, the reverse of
 * TurnOnTrap3AfterWildBoarBackScript.
 */
using UnityEngine;

public class TurnOnTrap3AfterWildBoarFront : MonoBehaviour {

	public Animation Trap2Running;

	public Animation Trap3Running;

	public GameObject FPlayer;

	void OnTriggerStay (Collider other) {
		if (other.gameObject == FPlayer.gameObject) {
			Trap2Running.enabled = false;
			Trap3Running.enabled = true;
		}
	}
}
