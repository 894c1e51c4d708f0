using UnityEngine;

/// <summary>
/// Which camera was on before a close-up: the close-up's exit turns that one back on.
/// </summary>
public class SwitchCam : MonoBehaviour {

	public bool mainCamOn;
	public bool fpCamOn;
}
