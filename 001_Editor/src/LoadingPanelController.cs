using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LoadingPanelController : MonoBehaviour
{

	public UIProgressBar progressbar;
	public UILabel hintLabel;
	// Use this for initialization
	void Start() 
	{
		SetHint();
	}
	// Update is called once per frame
	void Update() 
	{

	}


	public void LoadingScene(string sceneName)
	{
		gameObject.SetActive(true);
	
		SetHint();
	
		StartCoroutine(LoadingSceneCoroutine(sceneName));
	}


	/// <summary>
	/// Picks a loading tip key such as Message.LoadingHint2. Random.Range with ints excludes the
	/// max, so every tip from 0 to LoadingHintCount-1 can appear.
	/// </summary>
	private void SetHint()
	{
		int HintSeq = Random.Range(0,GameSetting.LoadingHintCount);
		
		if(hintLabel != null)
		{
			string LocalMessageKey = "Message.LoadingHint"+HintSeq.ToString();
			hintLabel.text = GameUtil.GetLocalizationStringFromKey(LocalMessageKey);
		}
	}

	IEnumerator LoadingSceneCoroutine(string sceneName)
	{
		AsyncOperation sync = Application.LoadLevelAsync(sceneName);
		// Activation is held back, so progress stops at 0.9 and isDone never becomes true; the 0.9
		// check is what ends the loop.
		sync.allowSceneActivation = false;

		while (!sync.isDone)
		{  
			progressbar.value = sync.progress;

			if(sync.progress >= 0.9f)
				break;
  
			yield return null;
		}
 
		progressbar.value = 1.0f;

		// Keeps the full bar visible for one second before switching scenes.
		yield return new WaitForSeconds(1.0f);

		sync.allowSceneActivation = true;
	}
}
