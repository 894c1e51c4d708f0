/*
 * Keeps the player's UserProfileinfo in memory. On Awake it loads the profile from save slot 0, or
 * fills in defaults when no readable save exists, and SaveProfile writes it back. The item and
 * hint-point methods change the profile, save it at once, then call UpdatedProfile so
 * updateProfileDelegate subscribers can refresh. The hint-history methods keep one HintHistory
 * entry per puzzle ID, holding a remaining wait time and the highest bought hint step, and most of
 * them change memory only.
 */
using UnityEngine;
using System.Collections.Generic;
using SmartLocalization;

public class ProfileManager : Singleton<ProfileManager> {

	public delegate void UpdateProfileDelegate();
	public UpdateProfileDelegate updateProfileDelegate;
	public UserProfileinfo userProfile = new UserProfileinfo();

	private bool _debug = true;

	private bool IsOverwriteProfile = false;
	private int stateKey = 0;
	private int GoogleLoginResponse = 0;

	private string NewLoginUserID = "-1";	// "-1" means login failed

    void Awake()
    {
		if (Debug.isDebugBuild) Debug.Log ("load profile " + userProfile.ProfileName);
		// Load returns null both when the slot 0 file is missing and when it cannot be
		// deserialized, so a corrupt save also falls back to defaults.
		UserProfileinfo info = UserProfileinfo.Load (0);
		if (info == null) 
		{
			if (Debug.isDebugBuild) Debug.Log("Create profile ");
			// Defaults are set in memory only; nothing reaches disk until SaveProfile runs.
			SetDefauleValue();
		}
		else {
			if (Debug.isDebugBuild) Debug.Log("LoadProfile ");
			LoadProfile();
		}
	}

	// Use this for initialization
	void Start () {
	}

	void OnEnable()
	{
	}

	void OnDisable()
	{
	}

	void OnDestroy()
	{
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void LoadProfile()
	{
		UserProfileinfo info = UserProfileinfo.Load (0);
		if (Debug.isDebugBuild) Debug.Log ("Load profile " + info.scare_level + " " + info.gender + " info.LanguageIndex " + info.LanguageIndex);
		
		if (info != null) 
        {
			Singleton<ProfileManager>.Instance.userProfile = info;
			if (Debug.isDebugBuild) Debug.Log ("set profile " + Singleton<ProfileManager>.Instance.userProfile.scare_level + " " + Singleton<ProfileManager>.Instance.userProfile.gender);
		}
	}

	public void SetDefauleValue()
	{
		userProfile.ProfileName = "Player1";
		userProfile.gender = UserProfileinfo.Gender.female;
		userProfile.scare_level = 1;

        userProfile.MusicVolume = 0.3f;
        userProfile.SoundVolume = 0.8f;

		userProfile.HintState = 1;
		userProfile.HintPoint = 0;

		userProfile.PosX = userProfile.PosY = userProfile.PosZ = 0;

		// The lists are cleared before the 4 starting coins are added, so calling this on an
		// existing profile leaves exactly one coin entry.
		userProfile.HintHistoryList.Clear ();
		userProfile.SolvedPuzzleIdList.Clear ();
		userProfile.UserInvenList.Clear ();

		userProfile.UserInvenList.Add(new GameInvenItem(GameInvenItem.InvenItemType.item_type_coin, 4));

        SmartCultureInfo englishCultureInfo = LanguageManager.Instance.GetCultureInfo(LanguageManager.Instance.defaultLanguage);
		// The language index is the position of LanguageManager's default language in
		// GlobalController's supported-language collection.
		userProfile.LanguageIndex = GlobalController.GetSupportedLanguages().IndexOf (englishCultureInfo);

		userProfile.IsGoogleProfile = false;
		userProfile.IsLastPlayWithGoogleLogin = false;
		userProfile.GoogleID = "0";
		
		userProfile.updateTime = System.DateTime.Now;
	}

	internal bool IsFirstLaunch ()
	{
		// A PlayerPrefs key works as a one-shot marker: the first call finds the -1 default,
		// stores 1 and returns true, and every later call returns false.
		if (PlayerPrefs.GetInt (GameConstant.STR_FIRST_LAUNCH, -1) == -1)
		{
			PlayerPrefs.SetInt(GameConstant.STR_FIRST_LAUNCH, 1);
			return true;
		}
		return false;
	}
	internal void Init ()
	{
	}

	public void SaveProfile()
	{
		Singleton<ProfileManager>.Instance.userProfile.Save(0);
	}

	internal void UpdatedProfile () 
	{
		if (updateProfileDelegate != null)
			updateProfileDelegate();
	}

	/// <summary>
	/// Adds AddHintPoint to the total (a negative value subtracts), then saves before notifying, so
	/// handlers see the saved value.
	/// </summary>
	public void IncreaseHintPoint(int AddHintPoint, int slotIndex = -1)
	{
		UserProfileinfo profile = Singleton<ProfileManager>.Instance.userProfile;

		profile.HintPoint += AddHintPoint;

        Singleton<ProfileManager>.Instance.SaveProfile();
		UpdatedProfile();
	}

    public void IncreaseItemCount(GameInvenItem.InvenItemType itemType, int increaseCount, int slotIndex = -1)
	{
		UserProfileinfo profile = Singleton<ProfileManager>.Instance.userProfile;
		// FindInvenItem returns the stored entry for this type, or a new zero-count item that is
		// not in UserInvenList.
		GameInvenItem item = profile.FindInvenItem (itemType);

		item.ItemCount += increaseCount;
		if (Debug.isDebugBuild) Debug.Log ("coin count " + item.ItemCount);
        Singleton<ProfileManager>.Instance.SaveProfile();
		UpdatedProfile();
	}

    public void SetItemCount(GameInvenItem.InvenItemType itemType, int itemCount, int slotIndex = -1)
	{
		if (Debug.isDebugBuild) Debug.Log ("SetItemCount " + itemType + " " + itemCount);
		UserProfileinfo profile = Singleton<ProfileManager>.Instance.userProfile;
		GameInvenItem item = profile.FindInvenItem (itemType);

		item.ItemCount = itemCount;
		if (Debug.isDebugBuild) Debug.Log ("coin count " + item.ItemCount);
        Singleton<ProfileManager>.Instance.SaveProfile();
		UpdatedProfile();
	}

	internal int GetItemCount(GameInvenItem.InvenItemType invenItemType) 
	{
		UserProfileinfo profile = Singleton<ProfileManager>.Instance.userProfile;
		GameInvenItem item = profile.FindInvenItem (invenItemType);
		return item.ItemCount;
	}

	public void GoogleLogin()
	{
	}

	internal void GoogleLogOut() {
		GameSetting.IsWaiting [GameConstant.STR_WAITING_GOOGLE_LOGIN] = 1;
	}

	internal bool IsGoogleLoggedIn()
	{
		return false;
	}

	internal bool IsLastPlayWithGoogleLogin()
	{
		return false;
	}

	/// <summary>
	/// Records the player's answer in IsOverwriteProfile and sets the STR_Waiting_OverwriteConfirm
	/// wait entry to 1; Overwrite_No does the same with false.
	/// </summary>
	void Overwrite_Yes() {
		IsOverwriteProfile = true;
		GameSetting.IsWaiting [GameConstant.STR_Waiting_OverwriteConfirm] = 1;
	}

	void Overwrite_No () {
		IsOverwriteProfile = false;
		GameSetting.IsWaiting [GameConstant.STR_Waiting_OverwriteConfirm] = 1;
	}

	/// <summary>
	/// Flags the profile as Google-linked, copies NewLoginUserID into GoogleID unless it still
	/// holds the "-1" failure marker, and saves in either case.
	/// </summary>
	void GoogleLoginSuccess()
	{
		if (Debug.isDebugBuild) Debug.Log ("Google Login Success ");
		Singleton<ProfileManager> .Instance.userProfile.IsGoogleProfile = true;
		Singleton<ProfileManager> .Instance.userProfile.IsLastPlayWithGoogleLogin = true;

		if (NewLoginUserID != "-1") {
			Singleton<ProfileManager> .Instance.userProfile.GoogleID = NewLoginUserID;
		}else {
			if (Debug.isDebugBuild) Debug.Log("ProfileManager.Instance.userProfile.GoogleID = GoogleGPGSListener.LoginUserInfo.id; failed");
		}

		Singleton<ProfileManager>.Instance.SaveProfile();
	}

	internal void ShowSavedGames () {
	}

	/// <summary>
	/// Returns this puzzle's stored remaining wait, or the full GameSetting.hint_waiting_time when
	/// it has no history entry yet.
	/// </summary>
	internal int GetHintWaitTime (int puzzleID) {
		foreach (var hint in userProfile.HintHistoryList) {
			if (hint.puzzle_id == puzzleID)
				return hint.hint_waited_time;
		}

		return GameSetting.hint_waiting_time;
	}

	/// <summary>
	/// Updates only the first matching entry and does nothing for a puzzle without one; the change
	/// is not saved here.
	/// </summary>
	internal void SetWaitTime (int puzzleID, int remained_time) {

		foreach (var hint in userProfile.HintHistoryList) {
			if (hint.puzzle_id == puzzleID){
				hint.hint_waited_time = remained_time;
				if (Debug.isDebugBuild) Debug.Log("hint.hint_waited_time " + hint.hint_waited_time);
				return;
			}
		}
	}

	internal void SetUnlockedMaxHintPuzzleStep (int puzzleID, int new_step) {

		foreach (var hint in userProfile.HintHistoryList) {
			if (hint.puzzle_id == puzzleID){
				hint.unlocked_max_hint_step = new_step;
				if (Debug.isDebugBuild) Debug.Log("SetHintPuzzleStep " + hint.unlocked_max_hint_step);
				return;
			}
		}
	}

	internal void SolveOnePuzzle (int puzzleID) {
		foreach (var hint in userProfile.HintHistoryList) {
			if (hint.puzzle_id == puzzleID){
				// The break right after Remove is required, because continuing a foreach over a
				// list it has just changed would throw.
				userProfile.HintHistoryList.Remove(hint); // solved, so should remove item
				if (Debug.isDebugBuild) Debug.Log("SolveOnePuzzle Remove puzzleID " + puzzleID + " from HintHistory ");
				break;
			}
		}

		// The Contains check keeps each ID once, and the profile is saved only when a new ID is
		// added; removing the hint entry alone is not saved.
		if (!userProfile.SolvedPuzzleIdList.Contains (puzzleID)) {
			userProfile.SolvedPuzzleIdList.Add(puzzleID); //save solved puzzle id to check completed before
			if (Debug.isDebugBuild) Debug.Log("SolveOnePuzzle SolvedPuzzleIdList Added " + puzzleID);

            Singleton<ProfileManager>.Instance.SaveProfile();
		}
	}

	/// <summary>
	/// Returns -1 for a puzzle without a history entry; IsBoughtHintMessage treats any step above
	/// the stored value as not bought.
	/// </summary>
	internal int GetMaxUnlockedPuzzleStep (int puzzleID) {
		foreach (var hint in userProfile.HintHistoryList) {
			if (hint.puzzle_id == puzzleID){
				return hint.unlocked_max_hint_step;// purchased steps
			}
		}

		return -1; //first hint
	}

	/// <summary>
	/// Scans the whole list before adding, so this method never adds a second entry for an ID; new
	/// entries start with the full hint wait time.
	/// </summary>
	internal void AddNewHintHistory (int puzzle_id) {
		bool isAlreadyExist = false;
		foreach (var hint in userProfile.HintHistoryList) {
			if (hint.puzzle_id == puzzle_id){
				isAlreadyExist = true;
			}
		}

		if (!isAlreadyExist)
			userProfile.HintHistoryList.Add (new HintHistory(puzzle_id, GameSetting.hint_waiting_time));
	}

	internal void BoughtHintStep (int puzzle_id, int puzzle_step) {
		if (Debug.isDebugBuild) Debug.Log("BoughtHintStep " + puzzle_id + " " + puzzle_step);
		foreach (var hint in userProfile.HintHistoryList) {
			if (hint.puzzle_id == puzzle_id){
				hint.unlocked_max_hint_step = puzzle_step;
				break;
			}
		}
	}

	internal bool IsSolvedPuzzle (int puzzleID) {

		if (userProfile.SolvedPuzzleIdList.Contains (puzzleID))
			return true;

		return false;
	}

	internal void DeleteSnapshot() {
	}

	internal void showSnapshotList () { 
	}
}
