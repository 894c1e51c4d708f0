/*
 * With the sculpture idle and button 4 plus either 1_x pressed, a click latches press. It marks
 * both 1_x pressed with playAnim already true, so their clips don't replay.
 */
using UnityEngine;

public class PushButton5 : MonoBehaviour
{
	public bool press;
	public PushButton1_1 push1;
	public PushButton1_2 push2;
	public PushButton4 push4;
	public SculptureDSequence anim;
	public GameObject sculpD;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void OnMouseDown ()
	{
		if (!sculpD.animation.isPlaying) {
			if (push1.press && push4.press || push2.press && push4.press) {
				press = true;
				push1.press = true;
				push2.press = true;
				anim.playAnim1 = true;
				anim.playAnim2 = true;
			}
		}
	}
}
