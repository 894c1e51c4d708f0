using UnityEngine;

public class TwoPartsBehaviour : MonoBehaviour {
	
	/// <summary>
	/// Replays "twoparts" on every activation, not only the first.
	/// </summary>
	void OnEnable () {
		animation.Play ("twoparts");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
