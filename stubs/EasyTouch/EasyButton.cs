// Stand-in for EasyTouch's EasyButton: the host sets buttonState as a thumb would; Down turns to Press and Up to None after the frame.
using UnityEngine;

public class EasyButton : MonoBehaviour
{
	public enum ButtonState { Down, Press, Up, None }

	public bool enable = true;
	public ButtonState buttonState = ButtonState.None;

	void LateUpdate()
	{
		if (buttonState == ButtonState.Down) buttonState = ButtonState.Press;
		else if (buttonState == ButtonState.Up) buttonState = ButtonState.None;
	}
}
