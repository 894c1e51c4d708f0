/*
 * Tests the intro scene from its first controllable moment to the main menu, once by skipping and
 * once by swimming to the end and standing the person up. Intro clears two GameSetting flags,
 * loads IntroScene, steps one frame and sends StartUserControlling as the clip's event would.
 * ToMainMenu then runs the engine until MainMenuScene is loaded.
 */
using UnityEngine;
using Xunit;

public class J02_IntroTest : StartSceneTest
{
	static PersonAnimationController Intro()
	{
		// Both settings are static, so each test sets them here rather than relying on what an
		// earlier test left.
		GameSetting.IsMainMenuFromIntro = false;
		GameSetting.IsLoadingMainMenu = false;
		Application.LoadLevel("IntroScene");
		EngineHost.Step();
		var intro = Object.FindObjectOfType<PersonAnimationController>();
		intro.SendMessage("StartUserControlling");	// the intro clip's event
		return intro;
	}

	static void ToMainMenu()
	{
		Run(Up("MainMenuScene"), 10f, () => {
			// Whenever the loading screen is the current level, the flag must already be set.
			if (Application.loadedLevelName == "LoadingScreenNew") Assert.True(GameSetting.IsMainMenuFromIntro);
		});
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void SkipButtonGoesThroughTheLoadingScreenToTheMainMenu()
	{
		var intro = Intro();
		EngineHost.Run(1f);
		Assert.InRange(intro.WaterCamera.transform.position.z, 488.5f, 489.5f);	// swimming at 1 unit/s
		intro.SkipButton.buttonState = EasyButton.ButtonState.Down;
		ToMainMenu();
		Assert.Contains("Flurry event " + GameConstant.STR_FE_INTRO_Swimming + "_skip", EngineHost.Logs);
	}

	[Fact]
	public void SwimEndsInTheFallThenATapOnThePersonStandsItUp()
	{
		var intro = Intro();
		// This allows at most 150 runs of 0.5 s, 75 s of game time, for the swim button to hide
		// itself.
		for (int i = 0; i < 150 && intro.SwimingButton.gameObject.activeSelf; i++) {
			if (intro.SwimingButton.enable) intro.SwimingButton.buttonState = EasyButton.ButtonState.Down;	// the thumb keeps swimming
			EngineHost.Run(0.5f);
		}
		Assert.False(intro.SwimingButton.gameObject.activeSelf);	// z < 481: the swim is over
		EngineHost.Run(4.1f);
		Assert.True(intro.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("PersonFall"));
		intro.SendMessage("SetPersonFallState");	// PersonFall's event
		var person = intro.ThirdPersonAnimator.gameObject;
		person.transform.position = intro.WaterCamera.transform.position + intro.WaterCamera.transform.forward * 5f;
		EngineHost.Tap(person);
		EngineHost.Run(2f);
		Assert.True(intro.ThirdPersonAnimator.GetCurrentAnimatorStateInfo(0).IsName("Standing"));
		Assert.True(intro.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("ZoomToFirstPerson"));
		intro.SendMessage("OpenMainMenuScene");	// ZoomToFirstPerson's end event
		ToMainMenu();
		Assert.Contains("Flurry event " + GameConstant.STR_FE_INTRO_Swimming + "_complete", EngineHost.Logs);
	}
}
