using UnityEngine;
using System.Collections;

/// <summary>
/// Sits on the "NotificationPanel" object; shows a message in its child panel for showTime seconds.
/// </summary>
public class NotificationPanelController : MonoBehaviour {

	public GameObject notificationObject;
	public UILabel notificationLabel;
	public float showTime = 3f;

	public void ShowNotification(string message)
	{
		notificationLabel.text = message;
		notificationObject.SetActive(true);
		StopCoroutine("HideNotification");
		StartCoroutine("HideNotification");
	}

	IEnumerator HideNotification()
	{
		yield return new WaitForSeconds(showTime);
		notificationObject.SetActive(false);
	}
}
