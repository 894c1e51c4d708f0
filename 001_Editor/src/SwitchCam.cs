using UnityEngine;

/// <summary>
/// The change-camera button: a tap swaps the main camera and the first-person camera. The flags say
/// which one is on, so a close-up's exit turns that one back on.
/// </summary>
public class SwitchCam : MonoBehaviour {

	public GameObject mainCam, mainFP;
	public bool mainCamOn;
	public bool fpCamOn;

	void Start()
	{
		mainCamOn = mainCam.activeSelf;
		fpCamOn = mainFP.activeSelf;
	}

	void OnMouseDown()
	{
		mainCamOn = !mainCamOn;
		fpCamOn = !fpCamOn;
		mainCam.SetActive(mainCamOn);
		mainFP.SetActive(fpCamOn);
	}
}
