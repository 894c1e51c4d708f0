/*
 * Solves the linked puzzle the first time this component is enabled; later enables do nothing.
 */
using UnityEngine;

public class CastlePuzzleSolveScript : MonoBehaviour
{
	public PuzzleElementController puzzleController;
	private bool isSolved=false;

	private void OnEnable()
	{
		if (!isSolved) {
			puzzleController.SolvePuzzle();
			isSolved = true;
		}
	}
}
