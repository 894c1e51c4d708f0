using UnityEngine;

/// <summary>
/// The wall the table puzzle slides open; TableBehaviour sets slide once and plays the sound.
/// </summary>
public class SlidingWallScript : MonoBehaviour {

	public bool slide;
	public Vector3 openPosition;

	void Update()
	{
		// Slides at 0.4 units a second, as the wall after the water room, and stops on its local
		// openPosition.
		if(slide)
			transform.localPosition = Vector3.MoveTowards(transform.localPosition, openPosition, .4f * Time.deltaTime);
	}
}
