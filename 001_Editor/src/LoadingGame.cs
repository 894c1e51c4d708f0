/*
 * Loads a chosen scene in the background while filling a progress bar. LoadCurrentScene picks the
 * scene from a main-menu flag or from the level saved in PlayerPrefs. It hands the name to
 * LoadingScene. That coroutine records the level and loads it with activation held back. It then
 * fills the bar and switches scenes.
 */
using UnityEngine;
using System.Collections;

public class LoadingGame : MonoBehaviour
{ 
	public static bool beachLoaded;
	public static bool exteriorLoaded = false;
	public static bool LoadGame;
	public UIProgressBar loadingProgress;
	public UI2DSprite new_progressBar;
			
	void Start ()
	{
		if(Debug.isDebugBuild) Debug.Log("LoadingGame - Start");
		StartCoroutine(LoadCurrentScene());
	}
	
	IEnumerator LoadCurrentScene()
	{
		// Resets timeScale, because a paused earlier scene could otherwise stall the coroutines
		// and the one-second wait below.
		Time.timeScale = 1;
		new_progressBar.fillAmount = 0;
		
		// Lets one frame render with the bar empty before loading begins.
		yield return null;
		
		string lastPlayingScene = PlayerPrefs.GetString("currentLevel", string.Empty);
		if(Debug.isDebugBuild)Debug.Log("lastPlayingScene "+lastPlayingScene);
		

		if(GameSetting.IsLoadingMainMenu)
		{
			// The flag is cleared, so the next load returns to the saved level.
			GameSetting.IsLoadingMainMenu = false;
			StartCoroutine("LoadingScene", "MainMenuScene");			
		}
		else if(lastPlayingScene == string.Empty)
		{
			// With no saved level, the game starts on Beach and sets beachLoad to 1. If the saved
			// name matches none of the branches below, no load starts.
			PlayerPrefs.SetInt ("beachLoad", 1);
			StartCoroutine("LoadingScene", "Beach");	
		}		
		else if (PlayerPrefs.GetString("currentLevel") == "Tunnel")
		{
			StartCoroutine("LoadingScene", "Tunnel");	
		}

		else if (PlayerPrefs.GetString("currentLevel") == "exterior")
		{
			StartCoroutine("LoadingScene", "exterior");	
		}
							
		else if(PlayerPrefs.GetString("currentLevel") == "Beach")
		{
			StartCoroutine("LoadingScene", "Beach");	
		}
		else if (PlayerPrefs.GetString("currentLevel") == "Beach 1")
		{
			StartCoroutine("LoadingScene", "Beach 1");	
		}
	}
	
	void  Update ()
	{
	}
	
	
	private IEnumerator LoadingScene(string sceneName) 
	{
		if(Debug.isDebugBuild) Debug.Log("sceneName "+sceneName);
		if(Debug.isDebugBuild) Debug.Log("beachLoad "+PlayerPrefs.GetInt("beachLoad"));
		if(Debug.isDebugBuild) Debug.Log("beachCPcount "+PlayerPrefs.GetInt("beachCPcount"));
		if(Debug.isDebugBuild) Debug.Log("TunnelcpCount "+PlayerPrefs.GetInt("TunnelcpCount"));
		if(Debug.isDebugBuild) Debug.Log("exteriorCPcount "+PlayerPrefs.GetInt("exteriorCPcount"));
		
		// The main menu is never saved as currentLevel, so a later load resumes the last level
		// played.
		if(sceneName != "MainMenuScene")
		{
			PlayerPrefs.SetString("currentLevel", sceneName);
		}
		AsyncOperation loadingOperation = Application.LoadLevelAsync(sceneName);
		// With activation held back, progress stops at 0.9, so the loop below breaks there instead
		// of waiting for isDone.
		loadingOperation.allowSceneActivation = false;
		if (loadingOperation != null) 
		{
			if(Debug.isDebugBuild) Debug.Log("loadingOperation.isDone waiting");
			while (!loadingOperation.isDone)
			{
				SetProgress(loadingOperation.progress);
				
				if(loadingOperation.progress >= 0.9f)
					break;
				yield return null;
			}
			
			Resources.UnloadUnusedAssets();
			// The bar is shown full only after this one-second pause, just before the scene is
			// activated.
			yield return new WaitForSeconds(1);
			SetProgress(1f);
			loadingOperation.allowSceneActivation = true;

			if(Debug.isDebugBuild) Debug.Log("LoadingScene - finish");
		}
	}

	void SetProgress(float p)
	{
		new_progressBar.fillAmount = p;
	}
}
