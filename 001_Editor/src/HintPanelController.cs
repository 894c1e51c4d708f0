/*
 * Drives the in-game hint widget, which has a countdown timer, a lock or unlock mark, a hint text
 * panel and a buy dialog. EnterHintTriggerObject starts a coroutine that counts down the current
 * puzzle's wait time from ProfileManager, writes the remaining seconds back each second, and calls
 * HintManager.ShowLockHintQuestion at zero unless HintManager leaves its waiting state first.
 * ShowLockHint and ShowUnlockHint show the mark. Clicking it either shows a bought hint's text for
 * a set time or opens the buy dialog, where UnlockHint spends coins. Every lookup uses
 * HintManager's currentPuzzleID and currentPuzzleStep, and the show, click and unlock handlers
 * return early when there is no profile or its HintState is 0.
 */
using System.Collections;
using UnityEngine;
using System;
using System.Collections.Generic;


public class HintPanelController : MonoBehaviour {
	bool HintShowState;

	/// <summary>
	/// Cached by Start from named children and null until Start runs; the countdown null-checks the
	/// timer label, but ProcessShowHint uses the message label directly.
	/// </summary>
	UILabel hintMessageLabel;
	UILabel hintTimerLabel;

	public Transform HintTitlePanelTrans;
	public Transform HintMarkPanelTrans;
	public Transform HintTimerTrans;
	public BuyHintWidgetController BuyHintDialogController;
	public BoxCollider HintBackCollider;
	public GameObject HintUnlockObj;
	public GameObject HintLockObj;
	public Transform Shop_UnlockPanel;
	public Transform Shop_HintMessagePanel;

	public UIButton Shop_ExitButton;

	int puzzleId;

	// Use this for initialization
	void Start () {
        // The children "HintMessageLabel" and "RemainingTimeLabel" must exist. Find returns null
        // for a missing child, and GetComponent would then throw.
        hintMessageLabel = HintTitlePanelTrans.Find("HintMessageLabel").GetComponent<UILabel>();
		hintTimerLabel= HintTimerTrans.Find("RemainingTimeLabel").GetComponent<UILabel>();	

		// Every hint piece starts hidden, and only the hint flow turns them on.
		HintTitlePanelTrans.gameObject.SetActive(false);
		HintMarkPanelTrans.gameObject.SetActive(false);
		HintTimerTrans.gameObject.SetActive(false);
		BuyHintDialogController.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {	
	}


	/// <summary>
	/// The countdown runs only after the game has started. The puzzle it times is
	/// HintManager.currentPuzzleID, not the argument.
	/// </summary>
	public void EnterHintTriggerObject(int puzzleID)
	{
		if(GlobalController.IsGameStarted)
			StartCoroutine(WaitingShowHintButton());
	}

	IEnumerator WaitingShowHintButton()
	{
		// Elapsed time is read from DateTime.Now, so the countdown follows real time and is not
		// affected by Unity's timeScale.
		DateTime startTime = DateTime.Now;

		gameObject.SetActive(true);
		

		// The starting value comes from the profile, and the loop below stores each new remaining
		// value under the same puzzle ID with SetWaitTime.
		int wait_time =Singleton<ProfileManager>.Instance.GetHintWaitTime(MonoSingleton<HintManager>.Instance.currentPuzzleID); 
		
		if(hintTimerLabel != null)
		{
			hintTimerLabel.text = string.Format("{0} s",wait_time); 
		}	
		if(HintTimerTrans != null)
		{
			HintTimerTrans.gameObject.SetActive(true);
		}

		// This is normally 0, so it differs from the remaining time on the first pass and the
		// label is refreshed at once. With wait_time 0, remaining is 0 and equals it, so no
		// refresh happens and the zero branch fires immediately.
		int old_remained_time = (int)(DateTime.Now - startTime).TotalSeconds;

		while(true)
		{
			// When HintManager is no longer waiting, the timer is hidden and the loop ends without
			// asking the lock question.
			if(!MonoSingleton<HintManager>.Instance.IsWaitingState())
			{
				if(HintTimerTrans != null)
				{
					HintTimerTrans.gameObject.SetActive(false);
				}

				break;
			}

			// The elapsed time is truncated to whole seconds. For example, wait_time 30 after 12.7
			// s gives deltaSecond 12 and remained_time 18.
			int deltaSecond = (int)(DateTime.Now - startTime).TotalSeconds;
			int remained_time = wait_time - deltaSecond;
		
			// The profile and the label are updated only when the whole-second value changes, not
			// on every frame.
			if(old_remained_time != remained_time)
			{
				old_remained_time = remained_time;
				if(Debug.isDebugBuild)
				{
					Debug.Log("remained_time "+remained_time);
				}

				Singleton<ProfileManager>.Instance.SetWaitTime(MonoSingleton<HintManager>.Instance.currentPuzzleID,remained_time);
			
				if(hintTimerLabel != null)
				{
					hintTimerLabel.text = string.Format("{0} s",remained_time); 
				}	
			}
				
			// Zero or below hands control to HintManager.ShowLockHintQuestion and ends the
			// coroutine.
			if(remained_time <=0)
			{
				MonoSingleton<HintManager>.Instance.ShowLockHintQuestion();
				break;
			}	

			// Resumes on the next frame.
			yield return null;
		}
		
	}

	/// <summary>
	/// Hides the timer, the text, the mark and both icons, and clears the stored puzzle ID and show
	/// flag when the player leaves the trigger.
	/// </summary>
	public void ExitHintTriggerObject()
	{
		puzzleId = -1;
		HintTimerTrans.gameObject.SetActive(false);
		HintTitlePanelTrans.gameObject.SetActive(false);
		HintMarkPanelTrans.gameObject.SetActive(false);
		HintLockObj.SetActive(false);
		HintUnlockObj.SetActive(false);
		HintShowState =false;	
	}

	public void StayHintTriggerObject()
	{

	}

	/// <summary>
	/// Hides the timer and shows the mark with the lock icon when the current step has a hint
	/// message. The mark and back collider are enabled whenever hint info exists for the puzzle,
	/// even if the step has no message.
	/// </summary>
	internal void ShowLockHint()
	{
		UserProfileinfo CurrentProfile = Singleton<ProfileManager>.Instance.userProfile;

		if(CurrentProfile != null && Debug.isDebugBuild)
		{
			Debug.Log("ShowHintObject CurrentProfile.HintState "+CurrentProfile.HintState );
		}

		// Returns with nothing changed when there is no profile or HintState is 0.
		if(CurrentProfile == null || CurrentProfile.HintState == 0)
			return;

		HintTimerTrans.gameObject.SetActive(false);

		HintMessageInfo hintInfo = MonoSingleton<HintManager>.Instance.FindHintMessageFromID(MonoSingleton<HintManager>.Instance.currentPuzzleID);

		if(hintInfo != null)
		{		
			if(Debug.isDebugBuild)
			{
				Debug.Log("ShowHintObject HintManager.Instance.currentPuzzleStep "+MonoSingleton<HintManager>.Instance.currentPuzzleStep);
			}

			int hintComponentStep = MonoSingleton<HintManager>.Instance.currentPuzzleStep;

			HintMessage hint = hintInfo.GetHintMessage(hintComponentStep);

			if(hint != null)
			{
				if(HintLockObj!=null)
				{
					HintLockObj.gameObject.SetActive(true);
				}

				if(HintUnlockObj!=null)
				{
					HintUnlockObj.gameObject.SetActive(false);
				}

				if(HintTitlePanelTrans!= null)
				{
					HintTitlePanelTrans.gameObject.SetActive(false);
				}
			}

			HintBackCollider.enabled = true;
			HintMarkPanelTrans.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Works like ShowLockHint, but switches to the unlock icon only when the current step's hint
	/// has been bought. Otherwise the icons keep their previous state, while the mark and collider
	/// are still shown.
	/// </summary>
	public void ShowUnlockHint()
	{
		UserProfileinfo CurrentProfile = Singleton<ProfileManager>.Instance.userProfile;

		if(CurrentProfile != null && Debug.isDebugBuild)
		{
			Debug.Log("ShowHintObject CurrentProfile.HintState "+CurrentProfile.HintState );
		}

		if(CurrentProfile == null || CurrentProfile.HintState == 0)
			return;

		HintTimerTrans.gameObject.SetActive(false);

		HintMessageInfo hintInfo = MonoSingleton<HintManager>.Instance.FindHintMessageFromID(MonoSingleton<HintManager>.Instance.currentPuzzleID);

		if(hintInfo != null)
		{		
			if(Debug.isDebugBuild)
			{
				Debug.Log("ShowHintObject HintManager.Instance.currentPuzzleStep "+MonoSingleton<HintManager>.Instance.currentPuzzleStep);
			}

			int hintComponentStep = MonoSingleton<HintManager>.Instance.currentPuzzleStep;

			HintMessage hint = hintInfo.GetHintMessage(hintComponentStep);

			if(hint != null && Singleton<ProfileManager>.Instance.userProfile.IsBoughtHintMessage( MonoSingleton<HintManager>.Instance.currentPuzzleID, MonoSingleton<HintManager>.Instance.currentPuzzleStep))
			{
				if(HintUnlockObj!=null)
				{
					HintUnlockObj.gameObject.SetActive(true);
				}

				if(HintLockObj!=null)
				{
					HintLockObj.gameObject.SetActive(false);
				}

				if(HintTitlePanelTrans!= null)
				{
					HintTitlePanelTrans.gameObject.SetActive(false);
				}
			}

			HintBackCollider.enabled = true;
			HintMarkPanelTrans.gameObject.SetActive(true);

		}

		
	}

	/// <summary>
	/// Handles a click on the mark. A bought step runs ProcessShowHint to display the text, and an
	/// unbought one opens the buy dialog.
	/// </summary>
	public void HintPanelClicked()
	{
		UserProfileinfo CurrentProfile = Singleton<ProfileManager>.Instance.userProfile;

		if(CurrentProfile == null || CurrentProfile.HintState == 0)
			return;

		HintMessageInfo CurrentActiveHintMessageInfo = MonoSingleton<HintManager>.Instance.GetHintMessageInfo(MonoSingleton<HintManager>.Instance.currentPuzzleID);
		
		HintMessage CurrentActiveHintMessage  = CurrentActiveHintMessageInfo.GetHintMessage(MonoSingleton<HintManager>.Instance.currentPuzzleStep);
		
		if(CurrentActiveHintMessage != null)
		{					
			if(Debug.isDebugBuild)
			{
				Debug.Log("HintPanelClicked HintManager.Instance.currentPuzzleStep "+MonoSingleton<HintManager>.Instance.currentPuzzleStep);
			}
			if(Singleton<ProfileManager>.Instance.userProfile.IsBoughtHintMessage( MonoSingleton<HintManager>.Instance.currentPuzzleID, MonoSingleton<HintManager>.Instance.currentPuzzleStep))
			{
				StartCoroutine(ProcessShowHint());
			} else
			{
				ShowBuyDialog();
			}
		}
	}

    
    /// <summary>
    /// Resets the shop to its unlock view, with the message panel hidden and the unlock panel
    /// shown, before filling the buy dialog for the current puzzle and step.
    /// </summary>
    private void ShowBuyDialog()
	{
		UserProfileinfo CurrentProfile = Singleton<ProfileManager>.Instance.userProfile;

		Shop_HintMessagePanel.gameObject.SetActive(false);
		Shop_UnlockPanel.gameObject.SetActive(true);


		BuyHintDialogController.ShowDialog(MonoSingleton<HintManager>.Instance.GetHintMessageInfo(MonoSingleton<HintManager>.Instance.currentPuzzleID),MonoSingleton<HintManager>.Instance.currentPuzzleStep);

		// HintManager is paused while the dialog is open. Nothing in this class clears the flag.
		MonoSingleton<HintManager>.Instance.IsPaused =true;
	}

	/// <summary>
	/// Buys the current step's hint if the player has enough coins, and opens the coin shop if not.
	/// </summary>
	public void UnlockHint()
	{
		UserProfileinfo CurrentProfile = Singleton<ProfileManager>.Instance.userProfile;

		if(CurrentProfile == null || CurrentProfile.HintState == 0)
			return;

		HintMessage CurrentActiveHintMessage  = MonoSingleton<HintManager>.Instance.GetHintMessage(MonoSingleton<HintManager>.Instance.currentPuzzleID,MonoSingleton<HintManager>.Instance.currentPuzzleStep);

		if(CurrentActiveHintMessage != null)
		{
			if(Debug.isDebugBuild)
			{
				Debug.Log("Unlock Hint: coin count "+Singleton<ProfileManager>.Instance.userProfile.GetUserCoinCount() +" , price "+CurrentActiveHintMessage.GetBuyCoinCost());
			}

			// For example, 50 coins against a cost of 30 buys the hint and leaves 20 coins. 20
			// coins against 30 opens the coin shop instead.
			if(Singleton<ProfileManager>.Instance.userProfile.GetUserCoinCount() >= CurrentActiveHintMessage.GetBuyCoinCost())
			{
				// The purchase is recorded first, then HintManager is told the cost, then the
				// coins are taken and hint points are added. After that the shop shows the text
				// and the mark switches to its unlocked icon.
				Singleton<ProfileManager>.Instance.BoughtHintStep(MonoSingleton<HintManager>.Instance.currentPuzzleID,MonoSingleton<HintManager>.Instance.currentPuzzleStep);

				MonoSingleton<HintManager>.Instance.HintUnlocked(CurrentActiveHintMessage.GetBuyCoinCost());

				// The cost is multiplied by -1, so IncreaseItemCount receives a negative amount
				// and lowers the coin count.
				Singleton<ProfileManager>.Instance.IncreaseItemCount( GameInvenItem.InvenItemType.item_type_coin, -1  * (CurrentActiveHintMessage.GetBuyCoinCost()), -1);

				Singleton<ProfileManager>.Instance.IncreaseHintPoint(CurrentActiveHintMessage.AddHintPoint, -1);

				StartCoroutine(ProcessShowHintInShopPanel());


				// upadate hint widget to show unlocked hint
				HintLockObj.gameObject.SetActive(false);
				HintUnlockObj.gameObject.SetActive(true);
			} else
			{
				GameUIController.GetInstance().ShowCoinShopPanel();	
			}
		}
	}

	/// <summary>
	/// Swaps the shop's unlock panel for its message panel and fills that panel with the localized
	/// text of the current step's hint.
	/// </summary>
	IEnumerator ProcessShowHintInShopPanel()
    {
		HintMessage CurrentActiveHintMessage  = MonoSingleton<HintManager>.Instance.GetHintMessage(MonoSingleton<HintManager>.Instance.currentPuzzleID,MonoSingleton<HintManager>.Instance.currentPuzzleStep);
		
		if(CurrentActiveHintMessage != null)
		{
			Shop_UnlockPanel.gameObject.SetActive(false);

			// Waits one frame after hiding the unlock panel before the message panel is filled and
			// shown.
			yield return null;

			// get current hint message info
			HintMessageInfo CurrentActiveHintMessageInfo = MonoSingleton<HintManager>.Instance.GetHintMessageInfo(MonoSingleton<HintManager>.Instance.currentPuzzleID);
			
			// update hint message with current string	
			UILabel hintMessage = Shop_HintMessagePanel.Find("HintTitlePanel/HintMessageLabel").GetComponent<UILabel>();				 
			// The text is looked up by the hint's HintMessageID through the localization helper.
			hintMessage.text = GameUtil.GetLocalizationStringFromKey(CurrentActiveHintMessage.HintMessageID);

			if(Shop_ExitButton != null)
				Shop_ExitButton.enabled = false;

			Shop_HintMessagePanel.gameObject.SetActive(true);

			UIButton hintMessageButton = Shop_HintMessagePanel.Find("HintTitlePanel").GetComponent<UIButton>();
			
			if(hintMessageButton != null)
				hintMessageButton.enabled = false;

			if(hintMessageButton != null)
				hintMessageButton.enabled = true;

			if(Shop_ExitButton != null)
				Shop_ExitButton.enabled = true;
		}


	}

	/// <summary>
	/// Hides the buy dialog and the text panel, waits a frame, then shows the current hint's
	/// localized text for GameSetting.hint_display_time seconds before hiding it again.
	/// </summary>
	IEnumerator ProcessShowHint()
    {
		if(Debug.isDebugBuild)
		{
			Debug.Log("ProcessShowHint");
		}

		BuyHintDialogController.gameObject.SetActive(false);
		HintTitlePanelTrans.gameObject.SetActive(false);
	
		yield return null;

		// get current hint message
		HintMessage CurrentActiveHintMessage  = MonoSingleton<HintManager>.Instance.GetHintMessage(MonoSingleton<HintManager>.Instance.currentPuzzleID,MonoSingleton<HintManager>.Instance.currentPuzzleStep);
		
		// show hint message
		if(CurrentActiveHintMessage != null)
		{
			
			// The back collider stays off while the text is shown and is turned back on after the
			// display time.
			HintBackCollider.enabled = false;

			// get current hint message info
			HintMessageInfo CurrentActiveHintMessageInfo = MonoSingleton<HintManager>.Instance.GetHintMessageInfo(MonoSingleton<HintManager>.Instance.currentPuzzleID);
			
			if(Debug.isDebugBuild)
			{
				Debug.Log("CurrentActiveHintMessageInfo.puzzleDescriptionID "+ CurrentActiveHintMessageInfo.puzzleDescriptionID +" "+CurrentActiveHintMessage.HintMessageID);
			}

			// update hint message with current string	
			hintMessageLabel.text = GameUtil.GetLocalizationStringFromKey(CurrentActiveHintMessage.HintMessageID);

			HintTitlePanelTrans.gameObject.SetActive(true);
		
			yield return new WaitForSeconds(GameSetting.hint_display_time);
		
			HintBackCollider.enabled = true;
		}

		HintTitlePanelTrans.gameObject.SetActive(false);

		yield return new WaitForSeconds(1.0f);

		
	}



    /// <summary>
    /// A value of 0 hides the text, the mark, the timer and the buy dialog. Any other value leaves
    /// the panels unchanged until a show method runs.
    /// </summary>
    public void HintSettingChanged(int isOn)
    {
		if(Debug.isDebugBuild)
		{
			Debug.Log("HintSettingChanged "+isOn);
		}

		if(isOn == 0)
		{
			HintTitlePanelTrans.gameObject.SetActive(false);
			HintMarkPanelTrans.gameObject.SetActive(false);
			HintTimerTrans.gameObject.SetActive(false);
			BuyHintDialogController.gameObject.SetActive(false);
		}
		else
		{
			
		}
    }

	/// <summary>
	/// Hides the timer, the text, the mark and both icons. Unlike Start, it leaves the buy dialog
	/// alone.
	/// </summary>
	internal void InitHint()
	{
		HintTimerTrans.gameObject.SetActive(false);
		HintTitlePanelTrans.gameObject.SetActive(false);
        HintMarkPanelTrans.gameObject.SetActive(false);
        HintUnlockObj.gameObject.SetActive(false);
        HintLockObj.gameObject.SetActive(false);
	}
}
