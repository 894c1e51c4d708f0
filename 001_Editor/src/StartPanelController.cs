using UnityEngine;

/// <summary>
/// The start panel's buttons: play goes to the loading scene, profile and option open their panels.
/// </summary>
public class StartPanelController : MonoBehaviour {
		
	public void InitPanelController(){
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void NewGameButtonClicked()
	{
		MainMenuUIController.GetInstance().StartGamePlay();
		Application.LoadLevel("LoadingScreenNew");
	}
	
	public void ProfileButtonCliked()
	{
		MainMenuUIController.GetInstance().GotoMenu(MainMenuUIController.MenuID.menu_createprofilepanel);
	}
	
	public void OptionButtonClicked()
	{
		MainMenuUIController.GetInstance().GotoMenu(MainMenuUIController.MenuID.menu_optionpanel);
	}
}
