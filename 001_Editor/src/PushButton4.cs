/*
 * When the sculpture is idle and 1_1 or 1_2 is pressed but this is not, a click latches press and
 * resets both buttons and their playAnim flags.
 */
using UnityEngine;

public class PushButton4 : MonoBehaviour
{
	
	public bool press;
	public PushButton1_1 push1;
	public PushButton1_2 push2;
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
			if (push1.press && !press || push2.press && !press) {
				press = true;
				push1.press = false;
				push2.press = false;
				anim.playAnim1 = false;
				anim.playAnim2 = false;
			}
		}
	}
}
