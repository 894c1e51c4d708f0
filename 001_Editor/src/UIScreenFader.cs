using UnityEngine;
using System.Collections;

/// <summary>
/// The menu's fader: a black cover over the NGUI screen that is shown for the fade time, then
/// hidden. Without one in the scene, GetInstance makes a fader with no cover.
/// </summary>
public class UIScreenFader : MonoBehaviour {

	public GameObject fadeCover;
	public float fadeTime = 0.5f;

	private static UIScreenFader instance;

	void Awake()
	{
		instance = gameObject.GetComponent<UIScreenFader>();
	}

	public static UIScreenFader GetInstance()
	{
		if (instance == null)
		{
			instance = FindObjectOfType<UIScreenFader>();
			if (instance == null)
				instance = new GameObject("UIScreenFader").AddComponent<UIScreenFader>();
		}
		return instance;
	}

	public void OpenUIScreen(ScreenFader.FadingDoneCallback fadingDoneCallback)
	{
		StartCoroutine(ProcessOpeningUIScreen(fadingDoneCallback));
	}

	IEnumerator ProcessOpeningUIScreen(ScreenFader.FadingDoneCallback fadingDoneCallback)
	{
		if (fadeCover != null)
		{
			fadeCover.SetActive(true);
			yield return new WaitForSeconds(fadeTime);
			fadeCover.SetActive(false);
		}

		if (fadingDoneCallback != null)
			fadingDoneCallback();
	}
}
