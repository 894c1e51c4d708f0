using UnityEngine;

public class PushButton9 : MonoBehaviour
{
	public bool press;
	public PushButton5 push5;
	public PushButton1_1 push1;
	public PushButton1_2 push2;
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
		// Only after button 5; marks both 1 buttons pressed and leaves their animation flags
		// untouched.
		if (!sculpD.animation.isPlaying && push5.press) {
			press = true;
			push1.press = true;
			push2.press = true;
		}
	}

}
