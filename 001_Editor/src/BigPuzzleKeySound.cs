/*
 * On each enable, sets ik's rotate start time 2.5 s ahead and raises a shared audio flag 3 s
 * later.
 */
using UnityEngine;

public class BigPuzzleKeySound : MonoBehaviour {

	public InsertKey ik;

	// Use this for initialization
	void Start () {
	
	}

	void OnEnable(){
		ik.rotatestarttime = Time.time + 2.5f;
		Invoke ("PlaySound",3f);
	}

	void PlaySound(){
		AudioInventoryObj.mpkey = true;
	}

}
