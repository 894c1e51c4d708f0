using UnityEngine;

/// <summary>
/// Sits on a "HintTriggerTag" trigger around a puzzle; the player's Character_HintController hands
/// it to HintManager on entering and leaving.
/// </summary>
public class HintTriggerController : MonoBehaviour {

	public int puzzleID;
}
