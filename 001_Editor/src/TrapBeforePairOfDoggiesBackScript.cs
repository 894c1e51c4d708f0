/*
 * While FPlayer stays in this trigger, Trap5Running is rewound to its first frame and disabled if
 * it is enabled, and Trap4Running is enabled.
 */
using UnityEngine;

public class TrapBeforePairOfDoggiesBackScript  : MonoBehaviour {

	public Animation Trap5Running;

	public Animation Trap4Running;

	public GameObject FPlayer;

	void OnTriggerStay (Collider other) {
	    if (other.gameObject == FPlayer.gameObject) {

			if(Trap5Running.enabled){
				Trap5Running["C4D Animation Take"].time = 0;
				Trap5Running.Sample();
				Trap5Running.enabled = false;
			}

			Trap4Running.enabled = true;
	    }
	}
}
