/*
 * When FPlayer leaves this trigger, the Trap2ActivationAnimation component is disabled; entering
 * or staying does nothing.
 */
using UnityEngine;

public class TurnOnTrap2AfterTrap1BackScript : MonoBehaviour {

	public Animation Trap2ActivationAnimation;

	public GameObject FPlayer;

	void OnTriggerExit (Collider other) {
		if (other.gameObject == FPlayer.gameObject) {
			Trap2ActivationAnimation.enabled = false;
		}
	}
}
