using UnityEngine;

public class emptyCubeClickScript : MonoBehaviour {
	/// <summary>
	/// The tile puzzle's shared state; camera stage 10 waits for it to reach 13. isAnimating locks
	/// all tile clicks while any slide runs.
	/// </summary>
	public static int emptyCubeStateValue = 0;
	public static bool isAnimating;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}

}
