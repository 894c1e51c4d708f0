using System;
using UnityEngine;

// Tests of the start's scenes: the start's scene builders answer each load, as Unity's scene files would.
public abstract class StartSceneTest : HostTest, IDisposable
{
	protected StartSceneTest() { Scenes.Install(); }

	public void Dispose() { EngineHost.SceneLoaded -= Scenes.Build; }

	// Steps until `until` holds or `seconds` have passed.
	protected static void Run(Func<bool> until, float seconds, Action each = null)
	{
		for (float t = 0; t < seconds - 1e-4f && !until(); t += 1f / 30f) {
			EngineHost.Step();
			each?.Invoke();
		}
	}

	protected static Func<bool> Up(string scene) => () => Application.loadedLevelName == scene;
}
