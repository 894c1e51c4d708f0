using UnityEngine;
using CodeStage.AdvancedFPSCounter;

/// <summary>
/// Applies the FPS counter setting once, when the scene starts.
/// </summary>
public class FPSManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
        AFPSCounter.Instance.enabled = GameSetting.IsTurnOnFps;
	}
}
