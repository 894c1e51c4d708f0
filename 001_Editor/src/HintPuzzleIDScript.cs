using UnityEngine;

/// <summary>
/// Shows the hint manager's current puzzle ID, or blank text when there is no hint state.
/// </summary>
public class HintPuzzleIDScript : MonoBehaviour
{
	public UILabel label;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (!MonoSingleton<HintManager>.Instance.IsNoneState()) {
			int puzzleID = MonoSingleton<HintManager>.Instance.currentPuzzleID;
			// -1 means no puzzle is selected and shows as empty text.
			if(puzzleID != -1) {
				label.text = puzzleID.ToString();
			} else {
				label.text = string.Empty;
			}
		} else {
			label.text = string.Empty;
		}
	}
}
