using UnityEngine;

/// <summary>
/// Sits on the "WaitingPanel" object, which stays active so it can be found by tag; the panel shown
/// is its child.
/// </summary>
public class WaitingPanelController : MonoBehaviour {

	public GameObject waitingPanelObject;
	public UILabel messageLabel;

	public void ShowWaitingPanel(string message)
	{
		if (messageLabel != null)
			messageLabel.text = message;
		waitingPanelObject.SetActive(true);
	}

	public void HideWaitingPanel()
	{
		waitingPanelObject.SetActive(false);
	}
}
