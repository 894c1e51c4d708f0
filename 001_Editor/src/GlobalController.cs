/*
 * Provides static helpers and shared state for profiles, language and in-scene UI. GameUtil loads
 * profile images from a URL, a persistent file or Resources, and reads localized text through
 * SmartLocalization's LanguageManager. GlobalController keeps the login name, photo texture,
 * profile type and pause flag in static fields that other scripts read. The profile switch methods
 * fill these fields and record the profile type in PlayerPrefs. The dialog, notification,
 * waiting-panel and sound helpers find their target by tag on every call, so they do nothing when
 * the tagged object or its component is absent from the current scene.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;

using SmartLocalization;

public class GameUtil {

    /// <summary>
    /// The WWW request is waited on until it finishes before the texture is read; any exception
    /// yields null.
    /// </summary>
    public static Texture GetPlayerProfilePicture(string profilePictureUrl)
    {
        try{
            WWW www = new WWW(profilePictureUrl);
            while (!www.isDone) { }

            var texturePicture = www.texture;
            return texturePicture;
        }
        catch( Exception ex)
        {
            return null;
        }
    }
    //return loaded texture
    public static Texture GetPlayerProfilePictureFromLocal(string profilePictureUrl)
    {
         try{
        // The name is resolved relative to Application.persistentDataPath. A missing file or any
        // read error falls into the catch and yields null.
        string fileName = Application.persistentDataPath + "/" + profilePictureUrl;
                FileStream fs = new FileStream(fileName , FileMode.Open);
                byte[] readBinary = new byte[fs.Length];
                fs.Read(readBinary, 0 , (int)fs.Length);
                fs.Close();
                // 4x4 is only a starting size, because LoadImage resizes the texture to match the
                // decoded image.
                Texture2D ret_tex = new Texture2D(4, 4);
                ret_tex.LoadImage(readBinary);
                return ret_tex;
         }
         catch(Exception ex)   {
             return null;
         }
    }

    public static Texture GetLocalPhotoTexture(int index)
    {
        try{
            string texture_name = "Player";
            string fileName;
            Texture texturePicture;

            // Indices are zero-based while resource names start at 1: index 0 loads Player1 and
            // index 2 loads Player3. Resources.Load returns null when no such resource exists.
            fileName = texture_name + (index + 1).ToString();
            texturePicture = Resources.Load<Texture>(fileName);
            return texturePicture;
        }
        catch
        {
            return null;
        }
    }

    public static void SetProfileName(UILabel profileNameLabel)
    {
        profileNameLabel.text = (Singleton<ProfileManager>.Instance.userProfile.ProfileName);
    }
	public static int SwitchLanguage(int LanguageIndex)
	{
		List<SmartCultureInfo> infos = GlobalController.GetSupportedLanguages();

        // Any index at or past the number of supported languages falls back to 0, the first
        // LanguageList entry. The returned index lets the caller store the language that was
        // actually applied.
        if(infos.Count <= LanguageIndex){
            LanguageIndex = 0; //not defined language
        }
		LanguageManager.Instance.ChangeLanguage(infos[LanguageIndex]);
		return LanguageIndex;
	}
	
	public static string GetLocalizationStringFromKey(string localizationStringKey)
	{
		Dictionary<string, string> database = LanguageManager.Instance.RawTextDatabase;
		string localizedText;
		
		// A missing key gives an empty string rather than the key itself, so an untranslated entry
		// shows as blank text.
		if(database.TryGetValue(localizationStringKey, out localizedText))
		{
			return localizedText;
		}
		
		return string.Empty;
	}
	
	//ignore height.
	internal static float GetDistance2D(Vector3 from, Vector3 to)
	{
		// Uses only x and z. From (0, 5, 0) to (3, 90, 4) the result is sqrt(9 + 16) = 5.
		return (new Vector2(to.x-from.x, to.z-from.z)).magnitude;
	}
}

public class GlobalController : Singleton<GlobalController> {
	public delegate void PlayerOnBeachDelegate(bool isEnter);

	private static FirstPersonController _firstPersonController = null;
	/// <summary>
	/// Searches the scene only while the cached value is null. Once a controller is found, that
	/// same instance is returned; if none exists, FindObjectOfType runs again on every access.
	/// </summary>
	public static FirstPersonController firstPersonController {
		get{ 
			if(_firstPersonController == null)
			{
				_firstPersonController = FindObjectOfType<FirstPersonController>();
				return _firstPersonController;
			}
			return _firstPersonController;
		}
	}
	

	public static string LoginUserName;//회원가입 정보 혹은 FB/GOOGLE
	public static Texture PlayerPhotoTexture;

	private static readonly string CUSTOME_PROFILE_INDEX_KEY = "CUSTOME_PROFILE_INDEX_KEY";
	private static readonly string PROFILE_TYPE_KEY = "PROFILE_TYPE_KEY";
	public static readonly int GOOGLE_CLOUDE_USER_PROFILE_KEY = 0;


	public enum ProfileType{
		profile_none,
		profile_custom,
		profile_facebook,
		profile_google
	}
    
    public static ProfileType UserProfileType;
	public static int CurrentActiveProfileNumber;
	public static UserProfileinfo GoogleUserProfileInfo;
		
	/// <summary>
	/// A language index stored in the user profile, or passed to SwitchLanguage or GetLanguageName,
	/// is a position in this array, so reordering it changes which language each stored index
	/// selects.
	/// </summary>
	public static string[] LanguageList = new string[]{"en", "de", "it","es","pt","fi","sl","zh-CHS","ja","el","mk"};
	public static bool IsPlayerUnderWaterState = false; // 플레이어의 상태가 수중이면 false
	public static bool IsGameStarted = true;
	
	public static bool IsPlayerOnBeach = false;
	public static PlayerOnBeachDelegate OnPlayerOnBeach = null;
	
	public static void InitGlobalGame()
	{
		LoginUserName = null;
		PlayerPhotoTexture = null;
	}


	//Internal Basic Methods
	private static void LoadProfileInfo()
	{
        
	}
	
	private static void LoginToGameWithHistory()
	{

	}
	
	private static void ProfileChanged()
	{
		MonoSingleton<HintManager>.Instance.ProfileChanged();
		MainMenuUIController.ProfileChanged();
	}
	
	/// <summary>
	/// Writes the custom profile index and the profile type together, so both PlayerPrefs keys stay
	/// in agreement.
	/// </summary>
	private static void SaveCustomProfile(int index)
	{
		PlayerPrefs.SetInt(GlobalController.CUSTOME_PROFILE_INDEX_KEY, index);
		PlayerPrefs.SetInt(GlobalController.PROFILE_TYPE_KEY, (int)GlobalController.ProfileType.profile_custom);
	}

	/// <summary>
	/// Sets the active profile number to -1 and loads the picture from the persistent data path. It
	/// then records the Google profile type in PlayerPrefs and leaves the current menu through
	/// GoBack.
	/// </summary>
	public static void SwitchToGoogleProfileSuccess(string userName, string profilePicturePath)
	{
		CurrentActiveProfileNumber = -1;
		LoginUserName = userName;
		PlayerPhotoTexture = GameUtil.GetPlayerProfilePictureFromLocal(profilePicturePath);
		GlobalController.UserProfileType = ProfileType.profile_google;
		PlayerPrefs.SetInt(GlobalController.PROFILE_TYPE_KEY, (int)GlobalController.ProfileType.profile_google);
		
		MainMenuUIController.GetInstance().GoBack();
	}
	
	/// <summary>
	/// Unlike the Google variant, this method leaves CurrentActiveProfileNumber unchanged and does
	/// not call GoBack. The picture is fetched from the URL rather than from a local file.
	/// </summary>
	public static void SwitchToFacebookProfileSucess(string userName, string profilePictureUrl)
	{
		LoginUserName = userName;
		PlayerPhotoTexture = GameUtil.GetPlayerProfilePicture(profilePictureUrl);
		GlobalController.UserProfileType = ProfileType.profile_facebook;
		PlayerPrefs.SetInt(GlobalController.PROFILE_TYPE_KEY, (int)GlobalController.ProfileType.profile_facebook);
	}
	
	
    
	public static string GetLanguageName(int currentLanguageIndex)
	{
		// based English
		int index = currentLanguageIndex;
		// Only the upper bound is checked. An index inside the array whose culture LanguageManager
		// does not return also yields an empty string.
		if(index < LanguageList.Length)
		{	
			var info = LanguageManager.Instance.GetCultureInfo(LanguageList[index]);
			if(info != null)
				return info.englishName;
		
		}
		return string.Empty;
	}

	public static int GetCurrentLanguageIndex()
	{
        return Singleton<ProfileManager>.Instance.userProfile.LanguageIndex;
	}

	public static void SetCurrentLanguageIndex(int index)
	{
		Singleton<ProfileManager>.Instance.userProfile.LanguageIndex = index;
	}


	internal static List<SmartCultureInfo> GetSupportedLanguages()
	{
		List<SmartCultureInfo> ret = new List<SmartCultureInfo>();
		// Adds one entry per LanguageList code, in the same order, so list positions match the
		// language indices used elsewhere.
		for (int i = 0; i < GlobalController.LanguageList.Length; i++) {
			var info = LanguageManager.Instance.GetCultureInfo(GlobalController.LanguageList[i]);
			ret.Add(info);
		}
		return ret;
	}

	internal static void ResumeGame()
	{
		IsGameStarted = true;
	}

	internal static void PauseGame()
	{
		IsGameStarted = false;
	}

	internal static void SaveCurrentProfile()
	{
	}
	
	/// <summary>
	/// The panel is looked up by the DialogPanel tag on every call. If it is not in the loaded
	/// scene, the call is ignored and neither callback is handed on.
	/// </summary>
	public void ShowDialog(string message, DialogPanelController.DLG_TYPE type, DialogPanelController.DialogYesButtonCallBackDelegate yes_del, DialogPanelController.DialogNoButtonCallBackDelegate no_del)
	{
		GameObject objDialog = GameObject.FindGameObjectWithTag("DialogPanel");
		if(objDialog != null)
		{
			DialogPanelController controller = objDialog.GetComponent<DialogPanelController>();
			if(controller != null)
			{
				controller.ShowDialog(message, type, yes_del, no_del);
			}
		}
	}
	
	public bool IsShowDialog()
	{
		GameObject objDialog = GameObject.FindGameObjectWithTag("DialogPanel");
		if(objDialog != null)
		{
			DialogPanelController controller = objDialog.GetComponent<DialogPanelController>();
			if(controller != null)
			{
				return controller.IsShown();
			}
		}
		return false;
	}
	
	/// <summary>
	/// Closes the dialog through the controller's No-button handler, so this follows the same path
	/// as the player pressing No.
	/// </summary>
	internal void HideDialog()
	{
		GameObject objDialog = GameObject.FindGameObjectWithTag("DialogPanel");
		if(objDialog != null)
		{
			DialogPanelController controller = objDialog.GetComponent<DialogPanelController>();
			if(controller != null)
			{
				controller.OnClick_NoButton();
			}
		}
	}
	
	internal void ShowNotification(string strMessage)
	{
		GameObject objDialog = GameObject.FindGameObjectWithTag("NotificationPanel");
		if(objDialog != null)
		{
			NotificationPanelController controller = objDialog.GetComponent<NotificationPanelController>();
			if(controller != null)
			{
				controller.ShowNotification(strMessage);
			}
		}
	}
	
	internal void ShowWaitingPanel(string message)
	{
		GameObject objDialog = GameObject.FindGameObjectWithTag("WaitingPanel");
		if(objDialog != null)
		{
			WaitingPanelController controller = objDialog.GetComponent<WaitingPanelController>();
			if(controller != null)
			{
				controller.ShowWaitingPanel(message);
			}
		}
	}
	
	internal void HideWaitingPanel()
	{
		GameObject objDialog = GameObject.FindGameObjectWithTag("WaitingPanel");
		if(objDialog != null)
		{
			WaitingPanelController controller = objDialog.GetComponent<WaitingPanelController>();
			if(controller != null)
			{
				controller.HideWaitingPanel();
			}
		}
	}

	/// <summary>
	/// Returns null when no object tagged SoundManager exists, so callers must check the result
	/// before using it.
	/// </summary>
	internal SoundManager GetSoundManager()
	{
		GameObject objSound = GameObject.FindGameObjectWithTag("SoundManager");
		if(objSound != null)
		{
			SoundManager controller = objSound.GetComponent<SoundManager>();
			return controller;
		}
		return null;
	}
}
