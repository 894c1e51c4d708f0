using UnityEngine;

/// <summary>
/// The wall the table puzzle slides open; TableBehaviour sets slide once.
/// </summary>
public class SlidingWallScript : MonoBehaviour {

	public bool slide;
}
