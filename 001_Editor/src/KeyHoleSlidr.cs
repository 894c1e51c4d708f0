/*
 * A click plays the keyhole slide animation on the parent, but only while camera movement is
 * enabled. Sound flags are raised on timers. Once the animation has finished, the coin and mg
 * colliders are enabled and the jar-pot camera is requested once.
 */
using UnityEngine;

public class KeyHoleSlidr : MonoBehaviour {

	public Collider col;
	public GameObject parent;
	public Collider coin5,coin6, mg;
	public ChPaCamMove chpa;
	bool alive;
	bool cameraswitch;// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// alive is set only by a successful click, so nothing here runs before that; cameraswitch
		// keeps jarpotcam from being set again on later frames.
		if (alive && !parent.animation.isPlaying)
		{
			if (!coin5.enabled)
			{
				coin5.enabled = true;
			}
			if (!coin6.enabled)
			{
				coin6.enabled = true;
			}
			if (!mg.enabled)
			{
				mg.enabled = true;
			}
			if (!cameraswitch)
			{
				FirstPersonView.jarpotcam = true;
				cameraswitch = true;
			}
		}
	}

	void OnMouseDown()
	{
		if (!parent.animation.isPlaying)
		{
			if (chpa.enabled)
			{
				col.enabled = false;
				parent.animation.Play("slidekeyhole");
				alive = true;
				// The delays run from the click: the slide sound comes at 4 s and the open sound
				// at 13.5 s.
				Invoke("SlideSound",4f);
				Invoke("OpenSound",13.5f);
			}
		}
	}
	
	void SlideSound()
	{
		AudioInventoryObj.wbslide = true;
	}
	
	void OpenSound()
	{
		AudioInventoryObj.wbopen = true;
	}
	
}
