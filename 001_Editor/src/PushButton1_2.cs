using UnityEngine;

public class PushButton1_2 : MonoBehaviour
{
	public bool press;
	public PushButton3 push3;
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
			// Accepted only after button 3 or 4; clearing playAnim2 makes the sequence play "1-2"
			// again.
			if (push3.press || push4.press) {
				press = true;
				anim.playAnim2 = false;
			}
		}
	}
}
