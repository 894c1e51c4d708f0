/*
 * Profile editing screen: LoadProfile copies the ProfileManager user profile into the name input,
 * gender toggles and scare popup, UI handlers record edits in the private name, gender and
 * scare_level fields, and OnConfirm writes those fields back and saves. It also drives Google
 * login and logout and a full profile reset. Both wait on GameSetting.IsWaiting entries, where 0
 * means still waiting, and coroutines poll them until a nonzero value appears. Update keeps the
 * Google button in step with the login state every frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CreateProfilePanelController : MonoBehaviour {
	
	public delegate void ProfileEditDoneCallbackDelegate( string profileName );
	
	public ProfileEditDoneCallbackDelegate callBackDelegate;
	
	public UIInput ProfileNameInput;
	
	public UILabel google_label;
	public UI2DSprite google_button_sprite;
	public Sprite google_connected;
	public Sprite google_disconnected;

	public UIToggle male_toggle;
	public UIToggle female_toggle;
	public UIPopupList scareList;

	public UI2DSprite profile_picture;
	public Sprite[]  profile_pics;

	/// <summary>
	/// Set only by OnSubmitCallback, so OnConfirm saves the typed name only if OnSubmit ran first
	/// with non-empty input.
	/// </summary>
	string name;
	/// <summary>
	/// 1 for male, 0 for female; the same number indexes profile_pics, so that array needs at least
	/// two sprites, and it is cast to UserProfileinfo.Gender when saved.
	/// </summary>
	int gender;
	/// <summary>
	/// Index into scareList.items, which LoadScareData fills with two entries, so 0 or 1.
	/// </summary>
	int scare_level;
	
	public void InitPanelController()
	{
	}
	
	 void Awake() {
	}


	void Start(){
				LoadProfile ();
	}
	
	void OnEnable()
	{
		LoadScareData ();
	}
	
	void OnDisable()
	{
	}
	
	// Update is called once per frame
	 void Update () {
		if( Singleton<ProfileManager>.Instance.IsGoogleLoggedIn() ){
			google_label.text = GameUtil.GetLocalizationStringFromKey("Menu.Connect");
			google_button_sprite.sprite2D = google_connected;
		}else{
			google_label.text = GameUtil.GetLocalizationStringFromKey("Menu.Disconnect");
			google_button_sprite.sprite2D = google_disconnected;
		}
		
		// Escape closes the global dialog first if one is open, and only otherwise leaves the
		// screen.
		if (Input.GetKeyDown(KeyCode.Escape) ){
			Debug.Log("Click Escape");
			if( Singleton<GlobalController>.Instance.IsShowDialog() ){
				Debug.Log("Dialog is shown");
				Singleton<GlobalController>.Instance.HideDialog();
			}else{
				BackButton();
			}
		}
	}
	
	private void LoadProfile()
	{
		if( Debug.isDebugBuild ){
			Debug.Log( "LoadProfile " + Singleton<ProfileManager>.Instance.userProfile.ProfileName );
		}
		ProfileNameInput.value = Singleton<ProfileManager>.Instance.userProfile.ProfileName; 
		
		ProfileNameInput.isSelected = false;
		ProfileNameInput.Submit();
		ProfileNameInput.RemoveFocus();
		
		if( Debug.isDebugBuild ){
			Debug.Log("ProfileManager.Instance.userProfile.ProfileName "+Singleton<ProfileManager>.Instance.userProfile.ProfileName );
		}	
		if( Debug.isDebugBuild ){
			Debug.Log( Singleton<ProfileManager>.Instance.userProfile.gender );
		}	
		
		if( Debug.isDebugBuild ){
			Debug.Log( Singleton<ProfileManager>.Instance.userProfile.scare_level );
		}	
		
		// The stored level indexes scareList.items below, so a negative value is raised to 0 in
		// the profile itself before use.
		if (Singleton<ProfileManager>.Instance.userProfile.scare_level < 0)
						Singleton<ProfileManager>.Instance.userProfile.scare_level = 0;
		
		//set gender
		if( Singleton<ProfileManager>.Instance.userProfile.gender == UserProfileinfo.Gender.female){
			female_toggle.value = true;
			// Calling the handler as well sets the gender field and profile picture to match the
			// toggle.
			OnGenderChangedToFeMale ();
		} else {
			male_toggle.value = true;
			OnGenderChangedToMale ();
		}

		// The list is rebuilt before indexing so it holds its two localized items even when this
		// runs outside OnEnable.
		LoadScareData ();
		scareList.value = scareList.items[Singleton<ProfileManager>.Instance.userProfile.scare_level];
	}
	
	private void LoadScareData()
	{
		scareList.Clear ();
		scareList.AddItem(GameUtil.GetLocalizationStringFromKey("Menu.NotScary"));
		scareList.AddItem(GameUtil.GetLocalizationStringFromKey("Menu.InsanelyScary"));
	}
	
	public void SetDefaultProfileNameString( string profileName ){
		ProfileNameInput.value = profileName;
	}
	
	public void BackButton(){
		MainMenuUIController.GetInstance().GoBack();
	}

	public void OnSubmit(){
				// An empty name shows a localized message instead of being stored.
				if (ProfileNameInput.value.Length > 0) {
						OnSubmitCallback ();
				}else{
				MainMenuUIController.GetInstance().ShowGameMessage(GameUtil.GetLocalizationStringFromKey("Message.PleaseEnterValidName"));
				}
	}

	private void OnSubmitCallback()
	{
		name = ProfileNameInput.value;
		if( Debug.isDebugBuild ){
			Debug.Log(" name --- "+name);
		}
		
	}

	public void OnGenderChangedToMale()
	{
		gender = 1;
		profile_picture.sprite2D = profile_pics [gender];
	}
	public void OnGenderChangedToFeMale()
	{
		gender = 0;
		profile_picture.sprite2D = profile_pics [gender];
	}
	public void OnScareChanged()
	{
		if( Debug.isDebugBuild ){
			Debug.Log("scareList.items.IndexOf(scareList.value) "+scareList.items.IndexOf(scareList.value));
		}
		// IndexOf returns -1 if the value is not among the items.
		scare_level = scareList.items.IndexOf (scareList.value);
	
	}
	public void OnConfirm()
	{

		if (name == string.Empty) {
			MainMenuUIController.GetInstance().ShowGameMessage(GameUtil.GetLocalizationStringFromKey("Message.PleaseEnterValidName"));
		
		}else{
		if( Debug.isDebugBuild ){
			Debug.Log("name "+name);
		}
		Singleton<ProfileManager>.Instance.userProfile.ProfileName = name;
		Singleton<ProfileManager>.Instance.userProfile.gender =(UserProfileinfo.Gender) gender;
		Singleton<ProfileManager>.Instance.userProfile.scare_level = scare_level;
		
		Singleton<ProfileManager>.Instance.SaveProfile();
		GameSetting.IsNoneProfile = false;
		BackButton();
		}
	}

	public void OnDeleteGoogleList()
	{

		StartCoroutine (ResetProfile ());
	}

	private IEnumerator ResetProfile()
	{
		// Resetting the flag to 0 before showing the dialog makes the loop below wait; yes_del
		// sets it to 1 and no_del sets it to 2.
		GameSetting.IsWaiting[GameConstant.STR_ResetConfirm] = 0;
		Singleton<GlobalController>.Instance.ShowDialog(GameUtil.GetLocalizationStringFromKey("Message.Reset"), DialogPanelController.DLG_TYPE.YESNO,
		                                                new DialogPanelController.DialogYesButtonCallBackDelegate(yes_del),
		                                                new DialogPanelController.DialogNoButtonCallBackDelegate(no_del));
		
		while (GameSetting.IsWaiting [GameConstant.STR_ResetConfirm] == 0) {
						yield return null;
				}
		
		// Only a yes answer resets: the snapshot is deleted when logged in to Google, all
		// PlayerPrefs are wiped, defaults are saved and the screen reloads them; a no answer
		// changes nothing.
		if (GameSetting.IsWaiting [GameConstant.STR_ResetConfirm] == 1) {
						if (Singleton<ProfileManager>.Instance.IsGoogleLoggedIn ()) {
								Singleton<ProfileManager>.Instance.DeleteSnapshot ();
						}

						PlayerPrefs.DeleteAll ();
						
		Singleton<ProfileManager>.Instance.SetDefauleValue ();	
		
		Singleton<ProfileManager>.Instance.SaveProfile();
		LoadProfile ();
		}
		yield return null;
	}

	private void yes_del()
	{
		GameSetting.IsWaiting [GameConstant.STR_ResetConfirm] = 1;
	}
	
	private void no_del()
	{
		GameSetting.IsWaiting [GameConstant.STR_ResetConfirm] = 2;
	}

	public void OnShowGoogleList()
	{
		Singleton<ProfileManager>.Instance.showSnapshotList();
	}

	public void OnGoogleLogin()
	{	
		if (!Singleton<ProfileManager>.Instance.IsGoogleLoggedIn()) {

			GameSetting.IsWaiting[GameConstant.STR_WAITING_GOOGLE_LOGIN] =0;	//start dialog waiting
			Singleton<ProfileManager>.Instance.GoogleLogin();
			StartCoroutine( WaitingLogin());
				
		}else{
			Singleton<ProfileManager>.Instance.GoogleLogOut();
		}

	}

	private IEnumerator WaitingLogin()
	{
		if( Debug.isDebugBuild ){
			Debug.Log("WaitingLogin Start");
		}
		// Checks every 2 seconds; the loop ends only when the flag becomes nonzero, which this
		// class does not set for this key.
		while(GameSetting.IsWaiting[GameConstant.STR_WAITING_GOOGLE_LOGIN] == 0)
		{
			if( Debug.isDebugBuild ){
				Debug.Log("GameSetting.IsWaiting[GameConstant.STR_WAITING_GOOGLE_LOGIN] "+GameSetting.IsWaiting[GameConstant.STR_WAITING_GOOGLE_LOGIN]);
							}

			yield return new WaitForSeconds(2f);
		}
		if( Debug.isDebugBuild ){
			Debug.Log("WaitingLogin End");
		}
		// The profile is reloaded whether or not login succeeded; the success notice appears only
		// if it did.
		LoadProfile ();
	
		if (Singleton<ProfileManager>.Instance.IsGoogleLoggedIn()) {
			
			Singleton<GlobalController>.Instance.ShowNotification(GameUtil.GetLocalizationStringFromKey("Message.LoginSuccessful"));
		}
	}

}
