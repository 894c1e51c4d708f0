/*
 * Stores the float argument of each animation event in a static field, so other scripts can poll
 * it without a reference to this component. Unity animation events call these private methods by
 * name on the animated object's components, and each method only copies its argument into its
 * matching field. CameraPathEventController and ClockRotationScript compare these values in their
 * Update, so the float an event passes decides what happens next. Nothing here resets a field, so
 * a value stays until the next event overwrites it.
 */
using UnityEngine;

public class AnimatorControllerEventHandler : MonoBehaviour {
		
	//Definig public variables representing specific events in the animations
	public static float leftLowerPaddleEventOutput;
	public static float lowerDrawerC1EventOutput;	
	public static float lowerDrawerC2EventOutput;	
	public static float lowerDrawerC3EventOutput;	
	public static float lowerAllDrawersEventOutput;	
	public static float lowerInnerDrawerEventOutput;
	/// <summary>
	/// ClockRotationScript and CameraPathEventController both act only when this equals 8.
	/// </summary>
	public static float clockRotationDoneEventOutput;
	public static float picPuzzleOpen;
	/// <summary>
	/// CameraPathEventController restarts the camera path on every frame it reads 12 here.
	/// </summary>
	public static float picPuzzleClosed;
	public static float upperRightKnobPressed;
	public static float upperMiddlePicDropOpenDone;
	public static float upperRightDrawerC1;
	public static float upperRightDrawerC2;
	public static float upperRightDrawerC3;
	public static float upperLeftDrawerC1;
	public static float upperLeftDrawerC2;
	public static float upperLeftDrawerC3;
	public static float upperLeftSlideDown;
	public static float upperRightSlideDown;
	public static float upperMiddleAnimation;
	public static float lowerDrawerC1Lap1;
	public static float lowerDrawerC1Lap2;
	
    // Called whenever a specific event is finished by the animator and this function will store the output
    //Send the respective specific events as input to this function to record them
    void LeftLowerPaddleAnimationDone(float a)
    {
		leftLowerPaddleEventOutput = a;       
    }
	void LowerDrawerC1(float a)
    {
		lowerDrawerC1EventOutput = a;    
    }
	void LowerDrawerC2(float a)
    {
		lowerDrawerC2EventOutput = a;        
    }
	void LowerDrawerC3(float a)
    {
		lowerDrawerC3EventOutput = a;        
    }	
	void LowerAllDrawers(float a)
    {
		lowerAllDrawersEventOutput = a;        
    }	
	void LowerInnerDrawer(float a)
    {
		lowerInnerDrawerEventOutput = a;        
    }
	void ClockRotationDone(float a)
    {
		clockRotationDoneEventOutput = a;        
    }
	
	void PicPuzzleOpen(float a)
	{
		picPuzzleOpen = a;	
	}
	
	void PicPuzzleClosed(float a)
	{
		picPuzzleClosed = a;	
	}
	
	void UpperRightKnobPressed(float a)
	{
		upperRightKnobPressed = a;	
	}
	
	void UpperMiddlePicDropOpen(float a)
	{
		upperMiddlePicDropOpenDone = a;	
	}	
	
	void UpperRightDrawerC1(float a)
	{
		upperRightDrawerC1 = a;	
	}	
	
	void UpperRightDrawerC2(float a)
	{
		upperRightDrawerC2 = a;	
	}	
	
	void UpperRightDrawerC3(float a)
	{
		upperRightDrawerC3 = a;	
	}	
	
	void UpperLeftDrawerC1(float a)
	{
		upperLeftDrawerC1 = a;	
	}	
	
	void UpperLeftDrawerC2(float a)
	{
		upperLeftDrawerC2 = a;	
	}	
	
	void UpperLeftDrawerC3(float a)
	{
		upperLeftDrawerC3 = a;	
	}	
	
	void UpperLeftSlideDown(float a)
	{
		upperLeftSlideDown = a;	
	}
	
	void UpperRightSlideDown(float a)
	{
		upperRightSlideDown = a;	
	}
	
	void UpperMiddeAnimation(float a)
	{
		upperMiddleAnimation = a;	
	}
	
	void LowerDrawerC1Lap1(float a)
	{
		lowerDrawerC1Lap1 = a;	
	}
	
	void LowerDrawerC1Lap2(float a)
	{
		lowerDrawerC1Lap2 = a;	
	}
}
