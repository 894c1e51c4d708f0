// The start: does Unity's part for the game's first scenes and no more. It sets the build
// settings' scene list, builds each scene's objects when that scene loads, steps the frame loop
// and prints the log, until the main menu (or on a first launch the intro) is up or time is out.
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		float limit = args.Length > 0 ? float.Parse(args[0], System.Globalization.CultureInfo.InvariantCulture) : 30f;
		EngineHost.SceneLoaded += name => Console.WriteLine("Scene loaded: " + name);
		Scenes.Install();
		Application.LoadLevel(Scenes.List[0]);
		float t = 0f;
		while (t < limit && Application.loadedLevelName != GameConstant.STR_SCENE_MAINMENU && Application.loadedLevelName != GameConstant.STR_SCENE_INTRO) {
			EngineHost.Step(1f / 30f);
			t += 1f / 30f;
		}
		EngineHost.Run(1f);
		Console.WriteLine("Scene up: " + Application.loadedLevelName);
		EngineHost.Stop();
		return 0;
	}
}
