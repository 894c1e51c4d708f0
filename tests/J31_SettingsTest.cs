/*
 * Tests for the settings components. FPSManager enables or disables the shared AFPSCounter
 * according to GameSetting.IsTurnOnFps. VersionNumberSetting writes GameSetting.strVersion to each
 * label and to the crash reporter. DownloadObb, off a phone, loads no scene and logs no error.
 */
using CodeStage.AdvancedFPSCounter;
using UnityEngine;
using Xunit;

public class J31_SettingsTest : HostTest
{
	[Fact]
	public void FpsCounterAndVersionFollowTheSettings()
	{
		GameSetting.IsTurnOnFps = false;
		string loaded = null;
		System.Action<string> h = n => loaded = n;
		// Any scene load during setup is captured so the test can assert that none happened.
		EngineHost.SceneLoaded += h;
		var go = new GameObject("Settings"); go.SetActive(false);
		go.AddComponent<FPSManager>();
		var v = go.AddComponent<VersionNumberSetting>();
		var reporter = new GameObject("CrashReporter").AddComponent<CrashReporter>();
		var label = new GameObject("Version").AddComponent<UILabel>();
		v.crashReporter = reporter; v.uiLabels = new[] { label };
		go.AddComponent<DownloadObb>();
		go.SetActive(true);
		// The handler is removed even when a run throws, so it cannot leak into other tests.
		try { EngineHost.Run(0.5f); } finally { EngineHost.SceneLoaded -= h; }
		Assert.False(AFPSCounter.Instance.enabled);
		Assert.Equal(GameSetting.strVersion, label.text);
		Assert.Equal(GameSetting.strVersion, reporter.CustomMessageToIncludeInEmail);
		Assert.Null(loaded); // DownloadObb: not a phone, nothing fetched or loaded
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void FpsCounterTurnsOnWhenTheSettingIsOn()
	{
		// The setting is static and is reset in finally, because the first test expects it off.
		GameSetting.IsTurnOnFps = true;
		try
		{
			new GameObject("FPS").AddComponent<FPSManager>();
			EngineHost.Step();
			Assert.True(AFPSCounter.Instance.enabled);
		}
		finally { GameSetting.IsTurnOnFps = false; }
	}
}
