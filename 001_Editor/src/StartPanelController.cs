using UnityEngine;

/// <summary>
/// Every handler here has an empty body, so clicks change nothing.
/// </summary>
public class StartPanelController : MonoBehaviour {
		
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void NewGameButtonClicked()
	{
	}
	
	public void ProfileButtonCliked()
	{
		
	}
	
	public void OptionButtonClicked()
	{
	}
}
