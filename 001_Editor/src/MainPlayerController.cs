/*
 * Drives the game-start state: Update turns both joysticks on or off to match
 * GlobalController.IsGameStarted, InitGame and StartGame set that flag and show the basic UI, and
 * pause and resume pass straight through to GlobalController.
 */
using UnityEngine;

public class MainPlayerController : MonoBehaviour {
	public GameObject PlayerObject;
	public EasyJoystick MoveJoystic;
	public EasyJoystick CameraJoystic;

	public GameObject MainMenuPanelObject;

	public GameObject StartMenuObject;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Polled every frame, so joystick input follows the flag whether InitGame or other code
		// set it.
		if (!GlobalController.IsGameStarted) {
			MoveJoystic.enable = false;
			CameraJoystic.enable = false;
		} else {
			MoveJoystic.enable = true;
			CameraJoystic.enable = true;
		}
	}
	public void InitGame()
	{
		GlobalController.IsGameStarted = true;

		GameUIController.GetInstance ().EnableBasicUI (true);
		gameObject.SetActive (true);
	}
	public void StartGame()
	{
		MoveJoystic.enable = false;
		CameraJoystic.enable = false;
		gameObject.SetActive (true);

		GlobalController.IsGameStarted = false;
		InitGame ();
	}
	
	public void PauseGame()
	{
		GlobalController.PauseGame ();
	}
	
	public void ResumeGame()
	{
		GlobalController.ResumeGame ();
	}

	internal void ShowJoystics(bool isShown) {
		MoveJoystic.gameObject.SetActive (isShown);
		CameraJoystic.gameObject.SetActive (isShown);
	}
}
