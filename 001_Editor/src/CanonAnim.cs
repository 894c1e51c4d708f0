/*
 * Plays CanonAnim when open.playCanon is set and clears the flag so it fires once. Mirrors the
 * animation's running state into playingAnim.
 */
using UnityEngine;

public class CanonAnim : MonoBehaviour {

	public WindowAnimation open;
	public bool playingAnim;
	
	void Start () {
	}

	void Update () {
		if(open.playCanon == true)
		{
			animation.Play("CanonAnim");
			open.playCanon = false;
		}
		if(animation.isPlaying)
		{
			playingAnim = true;
		}
		else
		{
			playingAnim = false;
		}
	}
}
