// Stand-in for EasyTouch's EasyJoystick: the host sets JoystickAxis as a thumb would; a joystick switched off reads zero.
using UnityEngine;

public class EasyJoystick : MonoBehaviour
{
	public bool enable = true;
	Vector2 axis;

	public Vector2 JoystickAxis
	{
		get { return enable && enabled ? axis : Vector2.zero; }
		set { axis = value; }
	}
}
