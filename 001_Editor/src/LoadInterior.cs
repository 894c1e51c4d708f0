using UnityEngine;

/// <summary>
/// Loads the tunnel; levelstart "end" tells DestroyScript to place the player at the tunnel's end.
/// </summary>
public class LoadInterior : MonoBehaviour {

	public static string levelstart = "";

	public void LoadInteriorEnd()
	{
		levelstart = "end";
		Application.LoadLevel(GameConstant.STR_SCENE_TUNNEL);
	}
}
