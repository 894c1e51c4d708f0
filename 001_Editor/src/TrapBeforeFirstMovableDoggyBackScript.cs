/*
 * While FPlayer stays in this trigger, it keeps the Trap3Running animation component enabled.
 */
using UnityEngine;

public class TrapBeforeFirstMovableDoggyBackScript : MonoBehaviour {

	public Animation Trap3Running;

	public GameObject FPlayer;

	void OnTriggerStay (Collider other) {
		if (other.gameObject == FPlayer.gameObject) {
			Trap3Running.enabled = true;
		}
	}
}
