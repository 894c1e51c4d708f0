using UnityEngine;

/// <summary>
/// Logs the beach scene load to Flurry once per Start.
/// </summary>
public class BeachSceneInit : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
        FlurryEventManager.Instance.logEvent("BeachSceneLoad", false);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
