/*
 * Drains 0.05 player health each physics step the player stays in the trap trigger, raising hurt
 * flags.
 */
using UnityEngine;

public class anitrap1ColliderHitScript : MonoBehaviour {
	public GameObject FPlayer;

	void OnTriggerStay(Collider other)
	{
		if (other.gameObject == FPlayer.gameObject) {
			DestroyScript.playerhealth -= 0.05f;
			FirstPersonBeach.playerhurt = true;
			FirstPersonBeach.opacity = 0.75f;
			AudioInventoryObj.playerhurt = true;
		}
	}
}
