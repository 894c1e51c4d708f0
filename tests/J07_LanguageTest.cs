/*
 * Picks a language from the option panel's toggle grid and checks that uGUI and NGUI labels switch
 * to it. The index is stored in profile slot 0 and still applies after a reset. An index past the
 * language list falls back to index 0.
 */
using SmartLocalization;
using SmartLocalization.Editor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J07_LanguageTest : MenuTest
{
	[Fact]
	public void ChosenLanguageRelabelsAndIsKeptForTheNextStart()
	{
		LoadMenu();
		var text = new GameObject("Text");
		text.AddComponent<LocalizedText>().localizedKey = "Menu.Yes";
		Click(Hud("StartPanel/OptionButton"));
		var langs = Hud("OptionPanel").GetComponent<LanguageListPanelController>();
		EngineHost.Step(); EngineHost.Step();
		Assert.Equal(GlobalController.LanguageList.Length, langs.LanguageToogleGrid.transform.childCount);

		Click(langs.LanguageToogleGrid.transform.GetChild(1).gameObject);
		Assert.Equal("Ja", text.GetComponent<Text>().text);
		Assert.Equal("Ja", GameObject.Find("DialogPanel").transform.Find("Panel/YesButton").GetComponent<UILabel>().text);
		Assert.Equal(Text("Menu.Hint"), Hud("OptionPanel/TitleLabel").GetComponent<UILabel>().text);
		Assert.Equal(1, UserProfileinfo.Load(0).LanguageIndex);

		EngineHost.Reset();
		LoadMenu();
		Assert.Equal("Ja", Text("Menu.Yes"));
	}

	[Fact]
	public void IndexPastTheListFallsBackToEnglish()
	{
		GameUtil.SwitchLanguage(1);
		// Switching to 1 first makes the fallback visible: both the returned index and Menu.Yes
		// change back to English.
		Assert.Equal(0, GameUtil.SwitchLanguage(GlobalController.LanguageList.Length));
		Assert.Equal("Yes", Text("Menu.Yes"));
	}
}
