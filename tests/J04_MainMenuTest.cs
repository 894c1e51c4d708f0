/*
 * Drives the main menu through its panels by button clicks and direct menu calls, checking after
 * each step which panels are up, then shows a game message and presses Play to reach the loading
 * scene.
 */
using UnityEngine;
using Xunit;

public class J04_MainMenuTest : MenuTest
{
	string Active()
	{
		string on = "";
		// Joins the names of every active panel in this fixed order, so two panels up at once give
		// a combined string and the equality checks fail.
		foreach (UIPanel p in new[] { menu.StartPanelObject, menu.CreateProfilePanel, menu.OptionPanelObject, menu.CreditPanelObject, menu.ConfirmPanelObject })
			if (p.gameObject.activeSelf) on += p.name;
		return on;
	}

	[Fact]
	public void MainMenuWalksItsPanelsAndPlayGoesToLoading()
	{
		LoadMenu();
		Assert.Equal("StartPanel", Active());
		Assert.True(GameObject.Find("SoundManager/MenuBG").activeSelf);

		Click(Hud("StartPanel/ProfileButton"));
		Assert.Equal("CreateProfilePanel", Active());
		menu.GoBack();
		Click(Hud("StartPanel/OptionButton"));
		menu.GotoMenu(MainMenuUIController.MenuID.menu_creditpanel);
		Assert.Equal("CreditPanel", Active());
		Click(Hud("CreditPanel/BackButton"));
		Assert.Equal("OptionPanel", Active());
		menu.GoBack();
		menu.GoBack();
		Assert.Equal("StartPanel", Active());

		menu.ShowGameMessage("hello");
		Assert.Equal("hello", Hud("NormalMessagePanel/MessageLabel").GetComponent<UILabel>().text);
		Assert.Empty(EngineHost.Errors);

		Click(Hud("StartPanel/PlayButton"));
		Assert.Equal("LoadingScreenNew", Application.loadedLevelName);
	}
}
