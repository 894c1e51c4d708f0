/*
 * Builds and handles the language picker. InitPanelController starts a coroutine that clears the
 * grid, waits a frame, then adds one toggle per supported language from GlobalController, checks
 * the one at the current index and wires each button's click to LanguageSelChanged. The grid is
 * repositioned one frame later. LanguageSelChanged takes the first checked toggle, switches
 * LanguageManager to its culture, and stores that culture's index in the profile before saving.
 */
using UnityEngine;
using System.Collections;
using SmartLocalization;
using System.Collections.Generic;

public class LanguageListPanelController : MonoBehaviour {

	public GameObject LanguageButtonPrefab;
	public UIGrid LanguageToogleGrid;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void CloseButton()
	{
		gameObject.SetActive(false);
	}

	public void InitPanelController()
	{
		InitLangList(GlobalController.GetCurrentLanguageIndex());
	}

	public void InitLangList(int CurrentLanguageIndex)
	{
		StartCoroutine(ConstructLanguageList(CurrentLanguageIndex)); 
	
	}

	public void LanguageSelChanged()
	{
		foreach(Transform langToggleTrans in LanguageToogleGrid.transform)
		{
			if(langToggleTrans.GetComponent<UIToggle>().value == true)
			{
				LangToggleController csController = langToggleTrans.GetComponent<LangToggleController>();
				
				LanguageManager.Instance.ChangeLanguage( csController.LinkedSmartCultureInfo );
				
				// IndexOf looks the culture up in the supported-language list, the same list used
				// to build the toggles and match CurrentLanguageIndex.
				Singleton<ProfileManager>.Instance.userProfile.LanguageIndex =	GlobalController.GetSupportedLanguages().IndexOf(csController.LinkedSmartCultureInfo);
				
				Singleton<ProfileManager>.Instance.SaveProfile();
				
				break;
			}
		}	
	}

	IEnumerator ConstructLanguageList(int CurrentLanguageIndex)
	{
		foreach(Transform csitem in LanguageToogleGrid.transform)
		{
			DestroyObject(csitem.gameObject);	
		}
		
		// DestroyObject removes the old toggles only at the end of the frame, so one frame passes
		// before new ones are added.
		yield return null;
		
		List<SmartCultureInfo> availableLanguages = GlobalController.GetSupportedLanguages();

		foreach(SmartCultureInfo cinfo in availableLanguages)
		{

			if(Debug.isDebugBuild)
			{
				Debug.Log(cinfo.englishName);
			}
			GameObject langToggleButton = Instantiate(LanguageButtonPrefab,Vector3.zero, Quaternion.identity)as GameObject;
			
			langToggleButton.transform.parent = LanguageToogleGrid.transform;
			
			langToggleButton.transform.localScale = Vector3.one;

			langToggleButton.transform.localPosition = Vector3.zero;
			
			
			langToggleButton.GetComponent<LangToggleController>().SetSmartCultureInfo(cinfo);
			
			UIToggle toggleScript = langToggleButton.GetComponent<UIToggle>();

			langToggleButton.GetComponent<UIButton>().onClick.Add(new EventDelegate(this,"LanguageSelChanged"));
			
			if(availableLanguages.IndexOf(cinfo) == CurrentLanguageIndex)
			{
				toggleScript.value = true;
			} else
			{
				toggleScript.value = false;
			}
		}

		// Waits a frame so the new children are in place before the grid lays them out.
		yield return null;

		LanguageToogleGrid.Reposition();
	}
}
