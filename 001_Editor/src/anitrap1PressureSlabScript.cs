/*
 * Tracks whether the player is moving on a pressure slab. The trigger sets an on-slab flag, and
 * Update compares per-frame speed against 0.3 to set playerMove.
 */
using UnityEngine;

public class anitrap1PressureSlabScript : MonoBehaviour {
	public static bool playerMove = false;
	public static bool playerOnPressureSlab;
	public GameObject FPlayer;

	private Vector3 lastPositionOfAPlayer;
	private float walkSpeedOfPlayer = 00.3f;

	void OnLevelWasLoaded(int level)
	{
		if (level == 0)
		{
			
			playerMove = false;
			playerOnPressureSlab = false;

			walkSpeedOfPlayer = 00.3f;
			lastPositionOfAPlayer = Vector3.zero;
		}
	}

	void Update(){
		if (playerOnPressureSlab == true) {
			var walkDistance = Vector3.Distance (FPlayer.transform.position, lastPositionOfAPlayer);
			lastPositionOfAPlayer = FPlayer.transform.position;
			// The check skips zero-length frames, which would divide by zero.
			if (Time.deltaTime > 0) {
				// Speed is the distance since the last frame over the frame time. For example,
				// 0.01 units in 0.02 s gives 0.5, which is above 0.3 and counts as moving.
				float playerWalkSpeed = walkDistance / Time.deltaTime;
				if (playerWalkSpeed > walkSpeedOfPlayer) {
					playerMove = true;
				} else {
					playerMove = false;
				}
			}
		} else {
			
		}
	}

	void OnTriggerStay(Collider other)
	{
		if (other.gameObject == FPlayer.gameObject) {
			playerOnPressureSlab = true;

		}
	}
	/// <summary>
	/// Leaving the slab clears both flags.
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		if (other.gameObject == FPlayer.gameObject) {
			playerMove = false;
			playerOnPressureSlab = false;
		}
	}
}
