using UnityEngine;

/// <summary>
/// The cutscene fader: the camera scripts set sceneStarts to 1 as a shot begins (fade to clear) and
/// to 2 for a fade to black; its GUITexture fades as ScreenFader's FadeToClear and FadeToBlack do.
/// </summary>
public class screenFaderScript : MonoBehaviour {

	public static int sceneStarts;

	void Update()
	{
		// At ScreenFader's fade speed of 1.5.
		if(sceneStarts == 1)
			guiTexture.color = Color.Lerp(guiTexture.color, Color.clear, 1.5f * Time.deltaTime);
		else if(sceneStarts == 2)
			guiTexture.color = Color.Lerp(guiTexture.color, Color.black, 1.5f * Time.deltaTime);
	}
}
