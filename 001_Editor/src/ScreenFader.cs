/*
 * Fades a full-screen GUITexture between black and transparent to open or close a scene, then
 * calls the given callback. Each public method enables the texture, sets its starting color and
 * starts a coroutine. That coroutine lerps the color a little every frame until alpha crosses a
 * threshold. GetInstance returns the component that Awake registered, or else looks it up by the
 * ScreenFaderTag tag.
 */
using UnityEngine;
using System.Collections;

public class ScreenFader : MonoBehaviour {
	
	public delegate void FadingDoneCallback();
	
	private static ScreenFader instance;
	
	public float fadeSpeed = 1.5f;
	
	public static ScreenFader GetInstance ()
	{
		if (instance == null) 
		{
			GameObject fader = GameObject.FindGameObjectWithTag("ScreenFaderTag");
			
			if (fader != null)
			{
				instance = fader.GetComponent<ScreenFader>();
			}
		}
		
		return instance;
	}
	
	void Awake()
	{
		instance = gameObject.GetComponent<ScreenFader>();
		
		// Set the texture so that it is the the size of the screen and covers it.
		guiTexture.enabled = false;
		
		guiTexture.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
	}
	
	void FadeToClear()
	{
		// Lerp the colour of the texture between itself and transparent.
		guiTexture.color = Color.Lerp(guiTexture.color, Color.clear, fadeSpeed * Time.deltaTime);
	}
	
	void FadeToBlack()
	{
		// Lerp the colour of the texture between itself and black.
		guiTexture.color = Color.Lerp(guiTexture.color, Color.black, fadeSpeed * Time.deltaTime);
	}

	public void OpenScene (FadingDoneCallback fadingDoneCallback)
	{
		guiTexture.enabled = true;
		
		guiTexture.color = Color.black;
		
		StartCoroutine (ProcessOpeningScene (fadingDoneCallback));
	}

	IEnumerator ProcessOpeningScene (FadingDoneCallback fadingDoneCallback)
	{
		yield return null;
		
		// Lerp with t = fadeSpeed * deltaTime only approaches its target, so the loop stops at
		// 0.05 and then snaps to clear. At 1.5 and 60 fps, each frame removes 2.5% of the
		// remaining alpha, which takes about 119 frames, just under 2 seconds.
		while(guiTexture.color.a > 0.05f)
		{
			FadeToClear();
			yield return null;
		}
		
		guiTexture.color = Color.clear;
		guiTexture.enabled = false;
		
		if (fadingDoneCallback != null)
			fadingDoneCallback();
	}


	public void CloseSceneWithBlack (FadingDoneCallback fadingDoneCallback)
	{
		guiTexture.enabled = true;

		guiTexture.color = Color.clear;

		StartCoroutine (ProcessCloseSceneWithBlack (fadingDoneCallback));
	}

	IEnumerator ProcessCloseSceneWithBlack (FadingDoneCallback fadingDoneCallback)
	{
		yield return null;

		while(guiTexture.color.a < 0.95f)
		{
			FadeToBlack();
			yield return null;
		}
		
		// Unlike CloseScene, this leaves the texture enabled and at least 0.95 opaque black when
		// the callback runs.
		if (fadingDoneCallback != null)
			fadingDoneCallback();
	}

	public void CloseScene (FadingDoneCallback fadingDoneCallback)
	{
		guiTexture.enabled = true;
		
		guiTexture.color = Color.clear;
		
		StartCoroutine (ProcessClosingScene (fadingDoneCallback));
	}
	
	IEnumerator ProcessClosingScene (FadingDoneCallback fadingDoneCallback)
	{
		yield return null;
		
		while(guiTexture.color.a < 0.95f)
		{
			FadeToBlack();
			yield return null;
		}

		guiTexture.color = Color.clear;
		guiTexture.enabled = false;
		
		if (fadingDoneCallback != null)
			fadingDoneCallback();
	}
}
