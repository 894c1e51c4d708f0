using UnityEngine;

/// <summary>
/// The hurt overlay's state, set when a falling rock hits the player.
/// </summary>
public class SlideScript : MonoBehaviour {

	public static bool playerhurt;
	public static float opacity;
}
