/*
 * While FPlayer stays in this trigger, Trap3Running's take is rewound to time 0 and sampled so
 * that pose shows, then the component is disabled.
 */
using UnityEngine;

public class TrapBeforeFirstMovableDoggyFrontScript : MonoBehaviour {

	public Animation Trap3Running;

	public GameObject FPlayer;

	void OnTriggerStay (Collider other) {
		if (other.gameObject == FPlayer.gameObject) {
			Trap3Running["C4D Animation Take"].time = 0;
			Trap3Running.Sample();
			Trap3Running.enabled = false;
		}
	}
}
