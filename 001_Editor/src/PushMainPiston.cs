/*
 * A click while the sculpture is idle and button 9 is latched sets press and marks all six button
 * clips as played. Only SculptureDSequence's mainPiston branch is left to fire.
 */
using UnityEngine;

public class PushMainPiston : MonoBehaviour
{

	public  bool press;
	public PushButton9 push9;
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
		if (!sculpD.animation.isPlaying && push9.press) {	
				press = true;
				anim.playAnim1 = true;
				anim.playAnim2 = true;
				anim.playAnim3 = true;
				anim.playAnim4 = true;
				anim.playAnim5 = true;
				anim.playAnim9 = true;
			}
		}
}
