using UnityEngine;

public class Trigger1099ADSequence : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Only the object named "FP" starts the puzzle sequence, and nothing here clears it.
	/// </summary>
	void OnTriggerEnter (Collider col)
	{
		if (col.name == "FP") {
			FirstPersonView.puzzlesequence = true;
		}
	}
}
