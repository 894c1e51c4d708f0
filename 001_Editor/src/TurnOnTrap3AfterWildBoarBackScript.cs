/*
 * While FPlayer stays in this trigger, Trap2Running is enabled and Trap3Running is rewound to time
 * 0, sampled and disabled.
 */
using UnityEngine;

public class TurnOnTrap3AfterWildBoarBackScript  : MonoBehaviour {


	public Animation Trap2Running;

	public Animation Trap3Running;

	public GameObject FPlayer;

	void OnTriggerStay (Collider other) {
		if (other.gameObject == FPlayer.gameObject) {
			Trap2Running.enabled = true;

			Trap3Running["C4D Animation Take"].time = 0;
			Trap3Running.Sample();
			Trap3Running.enabled = false;
		}

	}
}
