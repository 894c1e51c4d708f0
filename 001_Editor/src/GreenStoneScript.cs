/*
 * On enable, solves the puzzle element if one is attached, starts a ten-second cutscene focused on
 * gem1 and shows both gems.
 */
using UnityEngine;

public class GreenStoneScript : MonoBehaviour {

	public GameObject gem1,gem2;
	
	void OnEnable(){
		if(GetComponent<PuzzleElementController>()!=null)
		{
			GetComponent<PuzzleElementController>().SolvePuzzle();
    	}
		Cutscenes.cutscenetime = 10f;
		Cutscenes.lookobject = gem1;
		Cutscenes.settime = true;
		Cutscenes.cutscene= true;
		gem1.SetActive(true);
		gem2.SetActive(true);
	}
}
