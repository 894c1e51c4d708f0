/*
 * Shared modal dialog with a message label and up to two buttons. ShowDialog sets the text,
 * configures the buttons by DLG_TYPE, stores the caller's callbacks and shows the panel. Each
 * button click runs its callback, hides the panel and plays the click sound.
 */
using UnityEngine;


public class DialogPanelController : MonoBehaviour {

	public delegate void DialogNoButtonCallBackDelegate();
	public delegate void DialogYesButtonCallBackDelegate();
	
	public UIPanel uiPanel;

	public UILabel labelLocalization;

	public UIButton yesButton;
	public LabelLocalization yes_label_localization;
	
	public UIButton noButton;
	public LabelLocalization no_label_localization;

	public DialogYesButtonCallBackDelegate yes_dele = null;
	public DialogNoButtonCallBackDelegate no_dele = null;
	
	// Use this for initialization
	void Start () {
		// The panel starts hidden so it appears only through ShowDialog.
		if( uiPanel != null ){
			uiPanel.gameObject.SetActive( false );
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public enum DLG_TYPE{
		YESNO,
		OK,
	}

	public void ShowDialog( string message, DLG_TYPE type, DialogYesButtonCallBackDelegate yes_del, DialogNoButtonCallBackDelegate no_del){
		if( labelLocalization != null ){
			labelLocalization.text =message;
			
		}
	
		
		if( type == DLG_TYPE.YESNO ){
			yes_label_localization.localizationStringKey = "Menu.Yes";
			yesButton.gameObject.SetActive( true );
			
			no_label_localization.localizationStringKey = "Menu.No";
			noButton.gameObject.SetActive( true );
			
		}else if( type == DLG_TYPE.OK ){
			yes_label_localization.localizationStringKey = "Menu.Ok";
			yesButton.gameObject.SetActive( true );
			
			// OK mode hides the No button, though no_del is still stored below.
			noButton.gameObject.SetActive( false );
		}
		
		// Callbacks stay stored until the next ShowDialog replaces them; either may be null.
		yes_dele = yes_del;
		no_dele = no_del;
		
		if( uiPanel != null ){
			uiPanel.gameObject.SetActive( true );
		}
	}
	
	public void OnClick_YesButton(){
		if( yes_dele != null ){
			yes_dele();
		}
		
		if( uiPanel != null ){
			uiPanel.gameObject.SetActive( false );
		}
		SoundManager soundManager = Singleton<GlobalController>.Instance.GetSoundManager();
		if (soundManager != null)
			soundManager.PlayButtonClickSound();
	}
	
	public void OnClick_NoButton(){
		if( no_dele != null ){
			no_dele();
		}
		
		if( uiPanel != null ){
			uiPanel.gameObject.SetActive( false );
		}
		SoundManager soundManager = Singleton<GlobalController>.Instance.GetSoundManager();
		if (soundManager != null)
			soundManager.PlayButtonClickSound();
	}
	
	/// <summary>
	/// Reflects the panel's own active flag, not whether its parents are active.
	/// </summary>
	public bool IsShown(){
		return  uiPanel.gameObject.activeSelf;
	}
	
}
