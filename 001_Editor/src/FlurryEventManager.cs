using UnityEngine;

/// <summary>
/// The game's analytics wrapper. The Flurry service is not here: its stand-in writes each event to
/// the log.
/// </summary>
public class FlurryEventManager : Singleton<FlurryEventManager> {

	public void Init()
	{
		if (Debug.isDebugBuild) Debug.Log("Flurry session started");
	}

	public void logEvent(string eventName, bool isTimed)
	{
		Debug.Log("Flurry event " + eventName + (isTimed ? " (timed)" : ""));
	}
}
