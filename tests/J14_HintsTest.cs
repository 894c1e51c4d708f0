/*
 * Drives the in-game hint flow through the hint panel, the hint manager and the saved profile.
 * Each test first calls Scene, which builds the game UI, a hint panel, a player and a trigger for
 * puzzle 0 ten units ahead, then steps once so their start-up code runs. The tests move the player
 * onto or off the trigger, step the engine, and then check the hint manager's current puzzle, the
 * panel's objects, the coin count and what the profile stored. GameSetting.player_aptitude_score
 * is static, so the tests that change it restore it in a finally block.
 */
using UnityEngine;
using Xunit;

public class J14_HintsTest : HostTest
{
	ProfileManager Profile => Singleton<ProfileManager>.Instance;
	HintManager Hints => MonoSingleton<HintManager>.Instance;

	HintPanelController Scene(out GameObject player, out GameObject trigger)
	{
		GlobalController.IsGameStarted = true;
		// Purchases in this scene are answered as unpaid. J15 shows that a paid answer adds coins,
		// which would change the coin counts asserted below.
		GoogleIABListener.StoreAnswersPaidForTests = false;
		HintScene.GameUI();
		var panel = HintScene.HintPanel();
		player = HintScene.Player();
		trigger = HintScene.Trigger(0, new Vector3(0, 0, 10));
		// One step lets every new object run its start-up before a test moves the player.
		EngineHost.Step();
		return panel;
	}

	[Fact]
	public void HintShowsAfterTheWaitAndBuyingTheStepTakesCoins()
	{
		GameSetting.player_aptitude_score = 0.2f; // a 1 s wait
		try
		{
			var panel = Scene(out GameObject player, out GameObject trigger);
			player.transform.position = trigger.transform.position;
			// Two steps give the trigger entry time to reach the hint manager before
			// currentPuzzleID is read.
			EngineHost.Step(); EngineHost.Step();
			Assert.Equal(0, Hints.currentPuzzleID);
			// StepUntil keeps stepping for up to 3 s of game time. With a 1 s wait, the lock icon
			// should appear well inside that limit.
			Assert.True(HintScene.StepUntil(() => panel.HintLockObj.activeInHierarchy, 3f));

			HintScene.Click(panel.HintMarkPanelTrans.gameObject);
			Assert.True(panel.BuyHintDialogController.gameObject.activeSelf);
			HintScene.Click(panel.Shop_UnlockPanel.Find("UnlockButton").gameObject);
			EngineHost.Step();
			// The profile starts with 4 coins (see J15), so 3 left means this hint step cost one
			// coin.
			Assert.Equal(3, InventoryManager.coincounter);
			Assert.StartsWith("Look closely", panel.Shop_HintMessagePanel.Find("HintTitlePanel/HintMessageLabel").GetComponent<UILabel>().text);
			// Load(0) reads the profile back from storage, so this checks that the purchase was
			// saved and not only held in memory.
			Assert.True(UserProfileinfo.Load(0).IsBoughtHintMessage(0, 0));

			// Moving well away from the trigger clears the current puzzle to -1 and hides the hint
			// mark.
			player.transform.position = new Vector3(0, 0, -20);
			EngineHost.Step();
			Assert.Equal(-1, Hints.currentPuzzleID);
			Assert.False(panel.HintMarkPanelTrans.gameObject.activeSelf);
			Assert.Empty(EngineHost.Errors);
		}
		finally { GameSetting.player_aptitude_score = 1f; }
	}

	[Fact]
	public void TooFewCoinsOpensTheCoinShopAndHintsOffIgnoresTheTrigger()
	{
		GameSetting.player_aptitude_score = 0f; // no wait
		try
		{
			var panel = Scene(out GameObject player, out GameObject trigger);
			// HintState 0 switches hints off, so entering the trigger leaves currentPuzzleID at
			// -1.
			Profile.userProfile.HintState = 0;
			player.transform.position = trigger.transform.position;
			EngineHost.Step(); EngineHost.Step();
			Assert.Equal(-1, Hints.currentPuzzleID);

			// Hints are switched back on while the player is still inside the trigger, and the
			// coins are set to zero before the hint is bought.
			Profile.userProfile.HintState = 1;
			InventoryManager.coincounter = 0;
			EngineHost.Step(); EngineHost.Step();
			HintScene.Click(panel.HintMarkPanelTrans.gameObject);
			HintScene.Click(panel.Shop_UnlockPanel.Find("UnlockButton").gameObject);
			// With no coins, the unlock button opens the coin shop instead of buying. Nothing is
			// spent and nothing is recorded.
			Assert.True(GameUIController.GetInstance().CoinShopPanel.gameObject.activeSelf);
			Assert.Equal(0, InventoryManager.coincounter);
			Assert.False(Profile.userProfile.IsBoughtHintMessage(0, 0));
		}
		finally { GameSetting.player_aptitude_score = 1f; }
	}

	[Fact]
	public void SolvingThePuzzleRecordsItAndDropsItsHints()
	{
		var panel = Scene(out GameObject player, out GameObject trigger);
		player.transform.position = trigger.transform.position;
		EngineHost.Step(); EngineHost.Step();
		Assert.Equal(0, Hints.currentPuzzleID);

		// The puzzle is solved through a PuzzleElementController that carries the same puzzle ID
		// as the trigger.
		trigger.AddComponent<PuzzleElementController>().puzzleID = 0;
		trigger.GetComponent<PuzzleElementController>().SolvePuzzle();
		EngineHost.Step();
		// Solving clears the current puzzle, saves the ID as solved, and removes every
		// hint-history entry for that puzzle.
		Assert.Equal(-1, Hints.currentPuzzleID);
		Assert.Contains(0, UserProfileinfo.Load(0).SolvedPuzzleIdList);
		Assert.DoesNotContain(Profile.userProfile.HintHistoryList, h => h.puzzle_id == 0);
	}
}
