/*
 * Clicks toggle the window: an odd click plays "open", an even click plays "close" and resets
 * count. Closing waits for canon.playingAnim to be false, and playAnim stays true while either the
 * window or the cannon animates, so clicks are ignored then.
 */
using UnityEngine;

public class WindowAnimation : MonoBehaviour {

	public int count;
	public bool windowOpen, windowClose, playAnim, playOpen, playClose, playCanon;
	public CanonAnim canon;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (count == 1) {
			windowOpen = true;
			windowClose = false;
			playClose = false;
		} else if (count == 2) {
			windowClose = true;
			windowOpen = false;
			playOpen = false;
			count = 0;
		}
		
		// If the cannon is busy, playClose stays false and the close is retried each frame until
		// it can play.
		if (windowClose == true && playClose == false && canon.playingAnim == false) {
			animation.Play("close");
			playClose = true;
		} else if (windowOpen == true && playOpen == false) {
			animation.Play("open");
			// playCanon is raised each time opening starts.
			playCanon = true;
			playOpen = true;
		}
		if (animation.isPlaying == true || canon.playingAnim == true) {
			playAnim = true;
		} else if (animation.isPlaying == false && canon.playingAnim == false) {
			playAnim = false;
		}
		
	}
	
	
	public void OnMouseDown () {
		if (playAnim == false) {
			count = count + 1;
		}	
	}
}
