using UnityEngine;

/// <summary>
/// The confrontation cutscene's state: 0 lets the characters move, 1 stops them (then 2).
/// </summary>
public class ConfrontationCameraScript : MonoBehaviour {

	public static int animatorStopValueCondition;
}
