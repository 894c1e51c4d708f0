/*
 * Gives other code one entry point to the game scene's saving, popup, black-screen and back-button
 * UI. GetInstance returns the instance set in Awake, or else the one on the root "UI Root" object.
 * Saving, saving-UI and black-screen calls do nothing when their target is unassigned. The popup
 * and back-button calls are passed straight to their components.
 */
using UnityEngine;

public class GameSceneUIManager : MonoBehaviour {
	public GameObject savingUI;
	public SaveInventoryCP saveInvCP;
	public MessagePopupScript messagePopup;
	public GameObject blackScreen;
	public BackButtonScript backButtonScript;

	static GameSceneUIManager instance;

	// Use this for initialization

	void Awake(){
		instance = this;
	}

	public static GameSceneUIManager GetInstance(){
		if (instance == null) {
			var parent = GameObject.Find("/UI Root");
			if(parent != null){
				instance = parent.GetComponent<GameSceneUIManager>();
			}
		}
		return instance;
	}
	public void ShowSavingUI(){
		if (savingUI != null) {
			savingUI.gameObject.SetActive (true);
		}
	}

	internal void SaveInvCP() {
		if (saveInvCP != null) {
			saveInvCP.SaveInvCP ();
		}
	}

	/// <summary>
	/// The delegate is added to the popup's pending callbacks and is called with true or false when
	/// Yes or No is clicked.
	/// </summary>
	public void ShowMessageYesNo(string msg, MessagePopupScript.yesno_callback_del del){
		//yes no talkbox
		messagePopup.ShowMessageYesNo (msg, del);

	}

	public void ShowMessage(string msg, MessagePopupScript.message_callback_del del){
		messagePopup.ShowMessage (msg, del);
	}

	public void ShowBlackScreen(bool isShow){
		if (blackScreen != null) {
			blackScreen.SetActive(isShow);
		}
	}

	public void ShowBackButton(BackButtonScript.BackButtonCallBack_Del del){
		backButtonScript.ShowBackButton (del);
	}
	public void HideBackButtonExt(){

	}
}
