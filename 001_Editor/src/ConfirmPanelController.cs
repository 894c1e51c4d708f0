/*
 * Yes/no confirmation panel: Yes runs whatever YesButtonCallback holds, while No and Escape go
 * back through MainMenuUIController; an in-game variant goes back through GameUIController
 * instead.
 */
using UnityEngine;

public class ConfirmPanelController : MonoBehaviour {

	public delegate void ConfirmYesCallbackDelegate();
	public ConfirmYesCallbackDelegate YesButtonCallback;

	public void InitPanelController(){
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape) ){
			ConfirmNoButton();
		}
	}
	
	/// <summary>
	/// YesButtonCallback must be assigned first; invoking a null delegate throws a
	/// NullReferenceException.
	/// </summary>
	public void ConfirmYesButton()
	{
		YesButtonCallback();
	}
	
	public void ConfirmNoButton(){
		MainMenuUIController.GetInstance().GoBack();
	}

	public void ConfirmNoButton_InGameMenu(){
		GameUIController.GetInstance().GoBack();
	}
	
	public void SetConfirmMessage( string confirmMessage ){
		UILabel confirmMessageLabel = transform.Find( "TitleLabel" ).GetComponent<UILabel>();
		confirmMessageLabel.text = confirmMessage;
	}
}
