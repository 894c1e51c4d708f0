/*
 * Polls Door.LowerDoor every frame and plays the open sound once each time the flag is raised.
 */
using UnityEngine;

public class LowerSecteryDoorOpenSound : MonoBehaviour {
	public LeftLowerPaddleScript Door;
	public AudioClip LowerSamlDoorOpen;
	void Update(){
		if (Door.LowerDoor)
		{
			audio.PlayOneShot(LowerSamlDoorOpen);
			// Clearing the flag keeps the sound from restarting on the next frame.
			Door.LowerDoor = false;
		}
	}
}
