// The main menu scene's objects, as its scene file would hold them.
using UnityEngine;

public static partial class Scenes
{
	static void MainMenuScene()
	{
		var hud = Tagged("HUDRoot", "HUDRoot");
		hud.AddComponent<MainMenuUIController>();
	}
}
