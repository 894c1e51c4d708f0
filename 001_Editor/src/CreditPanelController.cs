using UnityEngine;

/// <summary>
/// Credits panel; Back and Escape both return to the previous menu.
/// </summary>
public class CreditPanelController : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape) ){
			BackButton();
		}
	}
	
	public void InitPanelController(){
	}
	
	public void BackButton(){
		MainMenuUIController.GetInstance().GoBack();
	}
	
}
