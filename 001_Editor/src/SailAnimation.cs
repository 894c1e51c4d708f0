/*
 * Clicks toggle the sail: the first click plays "close", the second plays "open" and resets count.
 * Update turns count into the sailClose/sailOpen state and plays each clip once per state through
 * playClose/playOpen.
 */
using UnityEngine;

public class SailAnimation : MonoBehaviour {

	public int count;
	public bool sailOpen, sailClose, playAnim, playOpen, playClose;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (count == 1) {
			sailClose = true;
			sailOpen = false;
			playOpen = false;
		} else if (count == 2) {
			sailOpen = true;
			sailClose = false;
			playClose = false;
			count = 0;
		}
		if (sailClose == true && playClose == false) {
			animation.Play("close");
			playClose = true;
		} else if (sailOpen == true && playOpen == false) {
			animation.Play("open");
			playOpen = true;
		}
		// playAnim mirrors the animation so OnMouseDown ignores clicks until the current clip
		// finishes.
		if (animation.isPlaying == true) {
			playAnim = true;
		} else {
			playAnim = false;
		}
	}

	public void OnMouseDown () {
		if (playAnim == false) {
			count = count + 1;
		}	
	}
}
