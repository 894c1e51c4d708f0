using UnityEngine;

// Tests of the main menu: the start's MainMenuScene loaded as Unity would, and NGUI's click.
public abstract class MenuTest : StartSceneTest
{
	protected MainMenuUIController menu;

	protected void LoadMenu()
	{
		Application.LoadLevel(GameConstant.STR_SCENE_MAINMENU);
		EngineHost.Step();
		menu = MainMenuUIController.GetInstance();
	}

	protected GameObject Hud(string path) { return menu.transform.Find(path).gameObject; }

	// NGUI sends OnClick to the tapped widget.
	protected static void Click(GameObject go) { go.SendMessage("OnClick"); EngineHost.Step(); }

	protected static string Text(string key) { return GameUtil.GetLocalizationStringFromKey(key); }
}
