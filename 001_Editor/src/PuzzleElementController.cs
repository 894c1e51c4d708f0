using UnityEngine;

/// <summary>
/// Sits on a puzzle; the puzzle's script calls SolvePuzzle when it is solved.
/// </summary>
public class PuzzleElementController : MonoBehaviour {

	public int puzzleID;

	public void SolvePuzzle()
	{
		if (Debug.isDebugBuild) Debug.Log("SolvePuzzle " + puzzleID);

		Singleton<ProfileManager>.Instance.SolveOnePuzzle(puzzleID);

		if (MonoSingleton<HintManager>.Instance.currentPuzzleID == puzzleID)
			MonoSingleton<HintManager>.Instance.ClearCurrentPuzzle();
	}
}
