using UnityEngine;

/// <summary>
/// The shark attack's state; DestroyScript clears it when the level starts.
/// </summary>
public class SharkTrigger : MonoBehaviour {

	public static bool SharkAttack;
}
