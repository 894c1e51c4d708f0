using UnityEngine;

/// <summary>
/// Starts the region's sound on this object's AudioSource when the player is placed there.
/// </summary>
public class LoadRegionSound : MonoBehaviour {

	public void Do()
	{
		audio.Play();
	}
}
