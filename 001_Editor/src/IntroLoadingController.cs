/*
 * Sets the main-menu loading flag, then switches to the LoadingScreenNew scene.
 */
using UnityEngine;

public class IntroLoadingController : MonoBehaviour
{
	public LoadingPanelController loadingController;

	public void StartLoadMainMenu() 
	{
		GameSetting.IsLoadingMainMenu = true;
		Application.LoadLevel("LoadingScreenNew");	
	}
}
