/*
 * Character_HintController reports hint trigger volumes that the character overlaps to
 * HintManager, adding them while the character is inside and removing them on exit. HintHistory is
 * a serializable record of one puzzle's hint progress.
 */
using UnityEngine;


public class Character_HintController : MonoBehaviour 
{
	/// <summary>
	/// Runs on every physics step during the overlap, so AddPuzzleElement is called repeatedly for
	/// the same trigger. It acts only while the game is started and HintState is 1.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		// 힌트트리거 오브젝트이면
		if ( other.gameObject.CompareTag("HintTriggerTag") && GlobalController.IsGameStarted && Singleton<ProfileManager>.Instance.userProfile.HintState == 1)
		{

			HintTriggerController controller = other.gameObject.GetComponent<HintTriggerController>();
				MonoSingleton<HintManager>.Instance.AddPuzzleElement(controller);
		}	
	}

	/// <summary>
	/// Removal does not check HintState, so a trigger is still removed on exit after hints are
	/// turned off.
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		// 힌트트리거 오브젝트이면
		if ( other.gameObject.CompareTag("HintTriggerTag") && GlobalController.IsGameStarted)
		{
			HintTriggerController controller = other.gameObject.GetComponent<HintTriggerController>();
			if(UnityEngine.Debug.isDebugBuild)
				UnityEngine.Debug.Log("Remove Puzzle Element " + other.gameObject);
			MonoSingleton<HintManager>.Instance.RemovePuzzleElement(controller);
		}
	}
}

[System.Serializable]
public class HintHistory
{
	public int puzzle_id = -1;
	public int unlocked_max_hint_step = -1;
	
	public int hint_waited_time;
	public bool isSolved;
	
	public HintHistory(string p, int time)
	{
		// int.Parse throws a FormatException when the id is not numeric.
		puzzle_id = int.Parse(p);
		unlocked_max_hint_step = -1;
		hint_waited_time = time;
		isSolved = false;
	}
	
	/// <summary>
	/// This overload leaves unlocked_max_hint_step at its -1 initializer and isSolved at false.
	/// </summary>
	public HintHistory(int puzzle_id, int time)
	{
		this.puzzle_id = puzzle_id;
		hint_waited_time = time;
	}
}
