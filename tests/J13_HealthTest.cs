/*
 * Checks player health in the tunnel level. Caltrops take about 0.05 health and set the red hurt
 * flash. Health set to 0.04 marks the player injured, saves the time, hides the health bar and
 * shows a 30-second healing countdown. Reviving with enough coins pays HealingCoin coins, raises
 * that price, restores health and goes to the loading scene. Too few coins opens the coin shop and
 * leaves the player injured.
 */
using UnityEngine;
using Xunit;

public class J13_HealthTest : HostTest
{
	static HealingPopupScript Level(out DestroyScript ds, out GameObject fp)
	{
		PlayScene.Load("Tunnel");
		LoadInterior.levelstart = ""; MegaBookClick.startmegabook = false; MegaBookExt.startmegabook = false;
		fp = PlayScene.Player(); fp.SetActive(true);
		ds = PlayScene.Destroyer(fp);
		// The healing script sits on the Destroyer's popup object and is pointed back at its
		// Destroyer.
		var heal = ds.popup.AddComponent<HealingPopupScript>();
		heal.destroyer = ds;
		ds.gameObject.SetActive(true);
		return heal;
	}

	[Fact]
	public void TrapHurtsThenInjuryThenReviveForCoins()
	{
		HealingPopupScript heal = Level(out DestroyScript ds, out GameObject fp);
		GameObject trap = PlayScene.Obj("caltrops");
		trap.transform.position = new Vector3(0, 0, 3);
		trap.AddComponent<BoxCollider>().isTrigger = true;
		trap.AddComponent<CaltropsBehaviour>(); trap.SetActive(true);
		FirstPersonView.playerhurt = false;
		EngineHost.Step();
		// Health starts at 1 after the first frame, before the player reaches the trap.
		Assert.Equal(1f, DestroyScript.playerhealth);

		// walking onto the caltrops hurts and flashes red
		fp.transform.position = new Vector3(0, 0, 3); EngineHost.Step();
		// One frame on the trap takes about 0.05, leaving health between 0.94 and 0.96.
		Assert.InRange(DestroyScript.playerhealth, 0.94f, 0.96f);
		Assert.True(FirstPersonView.playerhurt); Assert.Equal(0.75f, FirstPersonView.opacity);

		// down to 0.05: injured, time saved, the popup counts down from 00:30
		DestroyScript.playerhealth = 0.04f; EngineHost.Step(); EngineHost.Step();
		Assert.Equal(1, PlayerPrefs.GetInt("injured"));
		Assert.True(PlayerPrefs.HasKey("minutes"));
		Assert.True(ds.popup.activeSelf); Assert.False(ds.healthbar.activeSelf);
		// One or two seconds may already have passed, so 00:30 down to 00:28 are accepted.
		Assert.Matches("^00:(30|29|28)$", ds.healingtime.GetComponent<UILabel>().text);

		// revive with enough coins: coins taken, health back, the level reloads from its checkpoint
		GameSetting.HealingCoin = 1;
		InventoryManager.coincounter = 4;
		heal.HealContinueWithCoin(); EngineHost.Run(0.2f);
		Assert.Equal(3, InventoryManager.coincounter);
		Assert.Equal(2, GameSetting.HealingCoin);
		Assert.Equal(1f, DestroyScript.playerhealth);
		Assert.Equal(-1, PlayerPrefs.GetInt("injured"));
		Assert.Equal("LoadingScreenNew", Application.loadedLevelName);
		// HealingCoin is static, so it is put back to 1 for later tests.
		GameSetting.HealingCoin = 1;
	}

	[Fact]
	public void TooFewCoinsOpenTheCoinShop()
	{
		HealingPopupScript heal = Level(out DestroyScript ds, out _);
		EngineHost.Step(); DestroyScript.playerhealth = 0.04f; EngineHost.Step();
		GameObject ui = PlayScene.Obj("GameUI");
		var gui = ui.AddComponent<GameUIController>();
		gui.CoinShopPanel = PlayScene.Obj("CoinShop", ui).AddComponent<CoinShopPanelController>();
		ui.SetActive(true);
		// A price of 2 against 1 coin: nothing is taken, the shop opens, IsStopRelive is set and
		// injured stays 1.
		GameSetting.HealingCoin = 2;
		InventoryManager.coincounter = 1;
		heal.HealContinueWithCoin(); EngineHost.Step();
		Assert.True(gui.CoinShopPanel.gameObject.activeSelf);
		Assert.True(ds.IsStopRelive);
		Assert.Equal(1, InventoryManager.coincounter);
		Assert.Equal(1, PlayerPrefs.GetInt("injured"));
		GameSetting.HealingCoin = 1;
	}
}
