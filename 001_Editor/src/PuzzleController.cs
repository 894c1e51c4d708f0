using UnityEngine;

public abstract class PuzzleController : MonoBehaviour
{
	public Camera puzzleCamera;
	public bool isSolved = false;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}


	/// <summary>
	/// Called by PuzzleTrigger with its index when the player clicks it; does nothing unless
	/// overridden.
	/// </summary>
	public virtual void OnClickTrigger (int index)
	{
	}

	internal virtual void SolvedPuzzle ()
	{
	}

	internal virtual void StepFinished (int p)
	{
	}
}
