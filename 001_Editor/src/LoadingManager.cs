/*
 * Boot scene controller: Start initializes the profile, analytics, hint and setting systems, then
 * LoadingSceneProc picks the next scene and LoadingScene loads it asynchronously while filling the
 * progress bar. The loaded scene is not activated until loading reaches Unity's 0.9 ready point,
 * two more seconds pass and, when needed, a pending Google login finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LoadingManager : MonoBehaviour
{
	public UIProgressBar	loadingProgress;
	public GameObject notificationMessage;
	public UILabel notificationLabel_free;
	public UILabel notificationLabel_season;

	public UI2DSprite new_progressBar;


	private AsyncOperation	loadingOperation;
	bool isGoogleLogin;

	void Start () 
	{
		if( Debug.isDebugBuild ){
			Debug.Log("Debug.isDebugBuild "+Debug.isDebugBuild);
		 }
		
		notificationMessage.gameObject.SetActive(false);
		// ProfileManager is initialized here, before LoadingSceneProc queries it for first-launch
		// and login state.
		Singleton<ProfileManager>.Instance.Init();

		Singleton<FlurryEventManager>.Instance.Init();
		
		MonoSingleton<HintManager>.Instance.Init();
		GameSetting.Init();

		StartCoroutine(LoadingSceneProc());
	}

	void OnEnable()
	{
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape) ){
			Application.Quit();
		}
	}

	IEnumerator LoadingSceneProc()
	{
		GameSetting.isFirstLaunch = Singleton<ProfileManager>.Instance.IsFirstLaunch();

		// Login is retried during loading only when the player is not logged in now and
		// IsLastPlayWithGoogleLogin returns true.
		if (!Singleton<ProfileManager>.Instance.IsGoogleLoggedIn() && Singleton<ProfileManager>.Instance.IsLastPlayWithGoogleLogin()){
			isGoogleLogin = true;
		}
		if( Debug.isDebugBuild ){
			Debug.Log("LoadingScene - GameSetting.isFirstLaunch "+GameSetting.isFirstLaunch +" isGoogleLogin "+isGoogleLogin);
		 }
			
		// A first launch goes through EnterNextScene at once; otherwise the main menu loads after
		// a one-second pause.
		if(GameSetting.isFirstLaunch) //first 
		{
			EnterNextScene();
		}else{ //already launch
			yield return new WaitForSeconds(1f);
			
			StartCoroutine("LoadingScene", GameConstant.STR_SCENE_MAINMENU);
		}
		
		yield return null;
	}	
	
	void ShowFirstLaunchMessage()
	{
		if( Debug.isDebugBuild ){
			Debug.Log("show message ");
		 }
		

		if( GameSetting.isFreeVersion ){
			notificationLabel_free.gameObject.SetActive(true);
			notificationLabel_season.gameObject.SetActive(false);
		}else{
			notificationLabel_free.gameObject.SetActive(false);
			notificationLabel_season.gameObject.SetActive(true);
		}

		notificationMessage.gameObject.SetActive(true);
	}
	
	public void EnterNextScene()
	{
	notificationMessage.gameObject.SetActive(false);

		if( Debug.isDebugBuild ){
			Debug.Log("GameConstant.iOSVersion "+GameConstant.iOSVersion);
		 }

	// iOSVersion -1, or any value other than 1, 2 and 4, leads to the intro scene; 1, 2 and 4 go
	// straight to the main menu.
	if(GameConstant.iOSVersion == -1){
			StartCoroutine("LoadingScene", GameConstant.STR_SCENE_INTRO);
	}else if( GameConstant.iOSVersion == 1 || GameConstant.iOSVersion == 2 || GameConstant.iOSVersion == 4 ){//ad
			StartCoroutine("LoadingScene", GameConstant.STR_SCENE_MAINMENU);
		}else{
		StartCoroutine("LoadingScene", GameConstant.STR_SCENE_INTRO);
		}
	}

	IEnumerator LoadingScene(string sceneName)
	{
		loadingOperation	= Application.LoadLevelAsync(sceneName);
		// While activation is held, Unity stops progress at 0.9 and never sets isDone, so the loop
		// below breaks at 0.9 instead of waiting for isDone.
		loadingOperation.allowSceneActivation = false;
		if(loadingOperation != null)
		{
			if( Debug.isDebugBuild ){
				Debug.Log("loadingOperation.isDone waiting");
			}
			while (!loadingOperation.isDone)
			{
				SetProgress( loadingOperation.progress );
				if ( loadingOperation.progress >= 0.9f ) {
					break;
				}
				yield return null;
				if( Debug.isDebugBuild ){
					Debug.Log("progressing - "+loadingOperation.progress);
				}
				
			}
			yield return new WaitForSeconds(2);
			if (isGoogleLogin){
				GameSetting.IsWaiting[GameConstant.STR_WAITING_GOOGLE_LOGIN] =0;	//start dialog waiting

				Singleton<ProfileManager>.Instance.GoogleLogin();

				if( Debug.isDebugBuild ){
					Debug.Log("LoadingScene - Waiting google Login ");
				}
	
				// Polls every frame until the flag becomes nonzero; nothing in this class sets it,
				// so loading waits until the login flow does.
				while(GameSetting.IsWaiting[GameConstant.STR_WAITING_GOOGLE_LOGIN] == 0)
				{
					yield return null;
				}
			}
		
			
			SetProgress( 1f );
			loadingOperation.allowSceneActivation = true;
			
			if( Debug.isDebugBuild ){
				Debug.Log("LoadingScene - finish");
			}
		}
	}

	private void SetProgress(float p)
	{
		new_progressBar.fillAmount = p;
	}
}
