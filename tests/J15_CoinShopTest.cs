/*
 * Checks the coin shop's purchase path against the static
 * GoogleIABListener.StoreAnswersPaidForTests flag. When the flag is false, clicking the 20-coin
 * pack keeps the starting 4 coins, marks the purchase wait as failed and shows a failure
 * notification. When it is true, the same click adds 20 coins to the saved profile and to the shop
 * label. The second test resets the flag in finally because it carries over to other tests.
 */
using UnityEngine;
using Xunit;

public class J15_CoinShopTest : HostTest
{
	[Fact]
	public void BuyingACoinPackIsRefusedAndTheCoinsStay()
	{
		GoogleIABListener.StoreAnswersPaidForTests = false;
		var ui = HintScene.GameUI();
		EngineHost.Step();
		ui.ShowCoinShopPanel();
		EngineHost.Step();
		Assert.True(ui.CoinShopPanel.gameObject.activeSelf);
		// The label shows the profile's starting count of 4 coins.
		Assert.Equal("You have 4 coins available.", ui.CoinShopPanel.coinCountLabel.text);

		HintScene.Click(ui.CoinShopPanel.transform.Find("CoinPack20").gameObject);
		Assert.Equal(4, Singleton<ProfileManager>.Instance.userProfile.GetUserCoinCount());
		// The purchase wait entry, keyed by the purchase constant, holds the failed value of
		// BUY_WAITING_TYPE as an int.
		Assert.Equal((int)GameSetting.BUY_WAITING_TYPE.failed, GameSetting.IsWaiting[GameConstant.STR_PURCHASE_WAITING]);
		var note = GameObject.FindGameObjectWithTag("NotificationPanel").GetComponent<NotificationPanelController>();
		Assert.True(note.notificationObject.activeSelf);
		Assert.Contains("failed", note.notificationLabel.text);
		// The label still reads 4, so the failed purchase did not refresh it with a different
		// count.
		Assert.Equal("You have 4 coins available.", ui.CoinShopPanel.coinCountLabel.text);
	}

	[Fact]
	public void APaidPackAddsItsCoinsToTheProfileAndLabel()
	{
		GoogleIABListener.StoreAnswersPaidForTests = true;
		try
		{
			var ui = HintScene.GameUI();
			EngineHost.Step();
			ui.ShowCoinShopPanel();
			HintScene.Click(ui.CoinShopPanel.transform.Find("CoinPack20").gameObject);
			// 4 starting coins plus the 20 in the pack gives 24, read back from the saved profile.
			Assert.Equal(24, UserProfileinfo.Load(0).GetUserCoinCount());
			Assert.Equal("You have 24 coins available.", ui.CoinShopPanel.coinCountLabel.text);
		}
		finally { GoogleIABListener.StoreAnswersPaidForTests = false; }
	}
}
