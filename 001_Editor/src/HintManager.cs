using UnityEngine;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// Keeps the puzzle the player stands at and its hint step. Entering a hint trigger starts the
/// hint panel's countdown (Waiting); when it runs out the panel shows the hint mark (Showing).
/// </summary>
public class HintManager : MonoSingleton<HintManager> {

	enum HintState {
		None,
		Waiting,
		Showing
	}

	HintState state = HintState.None;

	public int currentPuzzleID = -1;
	public int currentPuzzleStep = 0;

	/// <summary>
	/// Set by the hint panel while the buy dialog is open.
	/// </summary>
	public bool IsPaused = false;

	List<HintMessageInfo> hintMessageInfoList;

	/// <summary>
	/// Reads Resources/HintData.xml: a HintMessageCollection of HintMessageInfo elements.
	/// </summary>
	public void Init()
	{
		TextAsset hintData = Resources.Load<TextAsset>("HintData");
		XmlSerializer serializer = new XmlSerializer(typeof(List<HintMessageInfo>), new XmlRootAttribute("HintMessageCollection"));
		hintMessageInfoList = (List<HintMessageInfo>)serializer.Deserialize(new StringReader(hintData.text));

		if (Debug.isDebugBuild) Debug.Log("HintManager Init - puzzles " + hintMessageInfoList.Count);
	}

	public bool IsNoneState()
	{
		return state == HintState.None;
	}

	public bool IsWaitingState()
	{
		return state == HintState.Waiting;
	}

	/// <summary>
	/// Called every physics step while the player stays in the trigger; only a new, unsolved puzzle
	/// changes anything.
	/// </summary>
	public void AddPuzzleElement(HintTriggerController element)
	{
		if (element.puzzleID == currentPuzzleID || Singleton<ProfileManager>.Instance.IsSolvedPuzzle(element.puzzleID))
			return;

		if (Debug.isDebugBuild) Debug.Log("AddPuzzleElement " + element.puzzleID);

		currentPuzzleID = element.puzzleID;
		Singleton<ProfileManager>.Instance.AddNewHintHistory(currentPuzzleID);
		StartCountTime();
	}

	public void RemovePuzzleElement(HintTriggerController element)
	{
		if (element.puzzleID == currentPuzzleID)
			ClearCurrentPuzzle();
	}

	internal void ClearCurrentPuzzle()
	{
		currentPuzzleID = -1;
		currentPuzzleStep = 0;
		state = HintState.None;

		HintPanelController panel = FindObjectOfType<HintPanelController>();
		if (panel != null)
			panel.ExitHintTriggerObject();
	}

	/// <summary>
	/// The current step is the first one not bought yet (the last one once all are bought); the
	/// panel counts down the wait time the profile keeps for this puzzle.
	/// </summary>
	public void StartCountTime()
	{
		if (currentPuzzleID == -1)
			return;

		currentPuzzleStep = Singleton<ProfileManager>.Instance.GetMaxUnlockedPuzzleStep(currentPuzzleID) + 1;
		HintMessageInfo info = FindHintMessageFromID(currentPuzzleID);
		if (info != null && currentPuzzleStep >= info.HintList.Count)
			currentPuzzleStep = info.HintList.Count - 1;

		state = HintState.Waiting;

		HintPanelController panel = FindObjectOfType<HintPanelController>();
		if (panel != null)
			panel.EnterHintTriggerObject(currentPuzzleID);
	}

	/// <summary>
	/// The countdown ran out: the panel shows the hint mark, unlocked if this step was bought.
	/// </summary>
	public void ShowLockHintQuestion()
	{
		state = HintState.Showing;

		HintPanelController panel = FindObjectOfType<HintPanelController>();
		if (panel == null)
			return;

		if (Singleton<ProfileManager>.Instance.userProfile.IsBoughtHintMessage(currentPuzzleID, currentPuzzleStep))
			panel.ShowUnlockHint();
		else
			panel.ShowLockHint();
	}

	/// <summary>
	/// The current step was bought; the next step waits the full time again.
	/// </summary>
	public void HintUnlocked(int coinCost)
	{
		Singleton<ProfileManager>.Instance.SetUnlockedMaxHintPuzzleStep(currentPuzzleID, currentPuzzleStep);
		Singleton<ProfileManager>.Instance.SetWaitTime(currentPuzzleID, GameSetting.hint_waiting_time);
		Singleton<FlurryEventManager>.Instance.logEvent("Hint_Unlocked_" + currentPuzzleID + "_" + currentPuzzleStep + "_" + coinCost, false);
	}

	public void ProfileChanged()
	{
		currentPuzzleID = -1;
		currentPuzzleStep = 0;
		state = HintState.None;
		IsPaused = false;

		HintPanelController panel = FindObjectOfType<HintPanelController>();
		if (panel != null)
			panel.InitHint();
	}

	public HintMessageInfo GetHintMessageInfo(int puzzleID)
	{
		return FindHintMessageFromID(puzzleID);
	}

	public HintMessage GetHintMessage(int puzzleID, int step)
	{
		HintMessageInfo info = FindHintMessageFromID(puzzleID);
		if (info == null)
			return null;
		return info.GetHintMessage(step);
	}

	public HintMessageInfo FindHintMessageFromID(int puzzleID)
	{
		if (hintMessageInfoList == null)
			Init();

		foreach (HintMessageInfo info in hintMessageInfoList)
		{
			if (info.puzzleID == puzzleID)
				return info;
		}
		return null;
	}
}
