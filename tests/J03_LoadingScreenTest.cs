/*
 * Checks the loading scene's two routes. With the main-menu flag set, it shows one of the
 * localized loading hints and ends in the main menu, clearing the flag and leaving the saved level
 * untouched. Otherwise it opens the level named in the PlayerPrefs key currentLevel, or Beach when
 * none is saved.
 */
using System.Linq;
using SmartLocalization;
using UnityEngine;
using Xunit;

public class J03_LoadingScreenTest : StartSceneTest
{
	string Load()
	{
		Application.LoadLevel("LoadingScreenNew");
		// The return value is whatever scene follows once the loaded level stops being the loading
		// scene.
		Run(() => Application.loadedLevelName != "LoadingScreenNew", 5f);
		return Application.loadedLevelName;
	}

	[Fact]
	public void MainMenuRequestGoesToTheMainMenuUnderALocalizedHint()
	{
		GameSetting.IsLoadingMainMenu = true;
		PlayerPrefs.SetString("currentLevel", "Tunnel");
		Application.LoadLevel("LoadingScreenNew");
		EngineHost.Step();
		string hint = Object.FindObjectOfType<LoadingPanelController>().hintLabel.text;
		// Builds every hint the panel can show, Message.LoadingHint0 through LoadingHintCount
		// minus one, so the check holds whichever index was picked.
		var hints = Enumerable.Range(0, GameSetting.LoadingHintCount).Select(i => LanguageManager.Instance.GetTextValue("Message.LoadingHint" + i));
		Assert.Contains(hint, hints);
		Run(Up("MainMenuScene"), 5f);
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
		Assert.False(GameSetting.IsLoadingMainMenu);
		Assert.Equal("Tunnel", PlayerPrefs.GetString("currentLevel"));
	}

	[Fact]
	public void NoSavedLevelGoesToTheBeachASavedOneToThatLevel()
	{
		GameSetting.IsLoadingMainMenu = false;
		Assert.Equal("Beach", Load());
		Assert.Equal(1, PlayerPrefs.GetInt("beachLoad"));
		Assert.Equal("Beach", PlayerPrefs.GetString("currentLevel"));
		PlayerPrefs.SetString("currentLevel", "Tunnel");
		Assert.Equal("Tunnel", Load());
		Assert.Equal("Tunnel", PlayerPrefs.GetString("currentLevel"));
	}
}
