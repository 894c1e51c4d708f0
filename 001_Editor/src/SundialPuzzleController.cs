/*
 * Steps a sundial puzzle through states, showing only the current step's trigger. Clicking a
 * trigger sets puzzle_state to its index plus one, drives the animator, hides all triggers and
 * plays that step's sound. When a step finishes, the trigger at that index is shown; solving
 * reveals the coin animation.
 */
using UnityEngine;

public class SundialPuzzleController : PuzzleController
{
	public Animator puzzleAnimator;
	public int puzzle_state = 0;
	public PuzzleTrigger[] triggerlist;
	public AudioSource[] soundList;
	public GameObject coinAnim;

	// Use this for initialization
	void Start()
	{
		EnableTrigger(puzzle_state);
		coinAnim.SetActive(false);
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}

	public override void OnClickTrigger(int index)
	{
		if(Debug.isDebugBuild) {
			Debug.Log("OnClickTrigger " + index);
		}

		puzzle_state = index+1;
		puzzleAnimator.SetInteger("state",puzzle_state);
		DisableAllTriggers();
		soundList[index].Play();
	}

	internal override void SolvedPuzzle()
	{
		coinAnim.gameObject.SetActive(true);
		isSolved = true;
	}

	internal override void StepFinished(int index) {
		base.StepFinished(index);
		EnableTrigger(index);
	}

	public void EnableTrigger(int index)
	{
		DisableAllTriggers();

		// Past the last trigger none is shown, for example index 3 with three triggers.
		if (index < triggerlist.Length) {
			triggerlist[index].gameObject.SetActive(true);
		}
	}
	public void DisableAllTriggers()
	{
		foreach(PuzzleTrigger trigger in triggerlist) {
			trigger.gameObject.SetActive(false);
		}
	}
}
