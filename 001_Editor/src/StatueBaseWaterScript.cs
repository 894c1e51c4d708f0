/*
 * Moves this object vertically toward one of ten marker transforms chosen by level, a string "0"
 * to "9", less offset. RiseUp and FallDown step level by one, stopping at "9" and "0", and Update
 * eases local y toward the new target each frame. SBaseLever reads level to check its answer.
 */
using UnityEngine;

public class StatueBaseWaterScript : MonoBehaviour {

	public Transform level0, level1, level2, level3, level4, level5, level6, level7, level8, level9;
	/// <summary>
	/// Keeps its last value when level matches none of the ten strings, and starts at 0.
	/// </summary>
	private float targety;
	public float offset;
	public string level;
	private Vector3 pos;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Example: level "4" with level4 at local y 2.5 and offset 0.5 gives targety 2.0.
		if (level == "0") {
			targety = level0.localPosition.y - offset;
		} else if (level == "1") {
			targety = level1.localPosition.y - offset;
		} else if (level == "2") {
			targety = level2.localPosition.y - offset;
		} else if (level == "3") {
			targety = level3.localPosition.y - offset;
		} else if (level == "4") {
			targety = level4.localPosition.y - offset;
		} else if (level == "5") {
			targety = level5.localPosition.y - offset;
		} else if (level == "6") {
			targety = level6.localPosition.y - offset;
		} else if (level == "7") {
			targety = level7.localPosition.y - offset;
		} else if (level == "8") {
			targety = level8.localPosition.y - offset;
		} else if (level == "9") {
			targety = level9.localPosition.y - offset;
		}
		pos = transform.localPosition;
		// Each frame covers a fraction of the remaining gap at rate 2*deltaTime, so movement slows
		// near the target.
		pos.y = Mathf.Lerp(pos.y, targety, 2f * Time.deltaTime);
		transform.localPosition = pos;
	}

	/// <summary>
	/// Leaves "9" and any unrecognised value unchanged.
	/// </summary>
	public void RiseUp () {
		if (level == "0") {
			level = "1";
		} else if (level == "1") {
			level = "2";
		} else if (level == "2") {
			level = "3";
		} else if (level == "3") {
			level = "4";
		} else if (level == "4") {
			level = "5";
		} else if (level == "5") {
			level = "6";
		} else if (level == "6") {
			level = "7";
		} else if (level == "7") {
			level = "8";
		} else if (level == "8") {
			level = "9";
		} 
	}

	/// <summary>
	/// Leaves "0" and any unrecognised value unchanged.
	/// </summary>
	public void FallDown () {
		if (level == "9") {
			level = "8";
		} else if (level == "8") {
			level = "7";
		} else if (level == "7") {
			level = "6";
		} else if (level == "6") {
			level = "5";
		} else if (level == "5") {
			level = "4";
		} else if (level == "4") {
			level = "3";
		} else if (level == "3") {
			level = "2";
		} else if (level == "2") {
			level = "1";
		} else if (level == "1") {
			level = "0";
		} 
	}
}
