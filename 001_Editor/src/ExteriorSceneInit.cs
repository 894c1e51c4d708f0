using UnityEngine;

/// <summary>
/// Logs the exterior scene load to Flurry.
/// </summary>
public class ExteriorSceneInit : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
        FlurryEventManager.Instance.logEvent("ExteriorSceneLoad", false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
