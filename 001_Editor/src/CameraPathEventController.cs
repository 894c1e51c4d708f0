using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// Update sends "Start" on every frame while a condition holds. Event_B, Event_C and Event_D clear
/// their flag when pausing, which stops that repeat.
/// </summary>
public class CameraPathEventController : MonoBehaviour {
	
	
	
	[SerializeField]
	private GameObject cameraPathAnimator;
	
	private bool pause = true;
	private bool pause1 = true;
	private bool pause2 = true;
	
	//These bool variables are set when the event is triggered, not the key event code
	public static bool clockCheck = false;
	public static bool knobClickedCheck = false;
	
	void Update () 
	{
		// Read the animation's event details
		if (AnimatorControllerEventHandler.leftLowerPaddleEventOutput == 1.0f && pause)
		{
			cameraPathAnimator.SendMessage("Start");
		}
		
		// Interior Orbit
		if (DummyCubeScript.conditionEventC && pause1)
		{
			clockCheck = true;
			cameraPathAnimator.SendMessage("Start");
		}
		
		// Exterior Orbit
		if (AnimatorControllerEventHandler.clockRotationDoneEventOutput == 8 && pause2)
		{
			cameraPathAnimator.SendMessage("Start");											
		}
		
		// From the Pic Puzzle Module back to the View 2 of Go Piece video
		if (AnimatorControllerEventHandler.picPuzzleClosed == 12)
		{
			knobClickedCheck = true;
			cameraPathAnimator.SendMessage("Start");	
		}
		
	}
	
    void Event_A()
    {
	    // Here no flag is cleared, so any condition still true on the next frame restarts the
	    // path.
	    cameraPathAnimator.SendMessage("Pause");
    }
	
	void Event_B()
    {
		pause = false;	
	    cameraPathAnimator.SendMessage("Pause");	
    }
	
	void Event_C()
    {
		pause1 = false;
	    cameraPathAnimator.SendMessage("Pause");
    }
	void Event_D()
    {
		pause2 = false;
	    cameraPathAnimator.SendMessage("Pause");	
    }
}
