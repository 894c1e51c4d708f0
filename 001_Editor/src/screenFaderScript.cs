using UnityEngine;

/// <summary>
/// The cutscene fader's state: the camera scripts set sceneStarts to 1 as a shot begins and to 2
/// for a fade to black.
/// </summary>
public class screenFaderScript : MonoBehaviour {

	public static int sceneStarts;
}
