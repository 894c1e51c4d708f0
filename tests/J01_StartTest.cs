using UnityEngine;
using Xunit;

public class J01_StartTest : StartSceneTest
{
	[Fact]
	public void FirstLaunchGoesToTheIntroALaterOneToTheMainMenu()
	{
		UI2DSprite bar = null;
		float beforeSwitch = -1f;
		Application.LoadLevel("START");
		Run(() => Application.loadedLevelName == "IntroScene" || Application.loadedLevelName == "MainMenuScene", 10f, () => {
			var manager = Object.FindObjectOfType<LoadingManager>();
			if (manager != null) { bar = manager.new_progressBar; beforeSwitch = bar.fillAmount; }
		});
		Assert.Equal("IntroScene", Application.loadedLevelName);
		Assert.Equal(0.9f, beforeSwitch);	// held at 0.9 until the 2 s wait is over
		Assert.Equal(1f, bar.fillAmount);	// then full in the frame the intro activates
		Assert.Contains("Flurry session started", EngineHost.Logs);
		Assert.Contains("HintManager Init - puzzles 4", EngineHost.Logs);

		EngineHost.Stop();	// the player quits; PlayerPrefs are written to GAME_DATA_DIR
		EngineHost.Reset();
		EngineHost.SetScenes(Scenes.List);
		Application.LoadLevel("START");
		float t0 = 0f;
		Run(Up("MainMenuScene"), 10f, () => {
			if (t0 == 0f && Application.loadedLevelName == "LoadingScene") t0 = Time.time;
		});
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
		Assert.InRange(Time.time - t0, 3f, 3.3f);	// 1 s pause, then the 2 s hold of the full bar
	}
}
