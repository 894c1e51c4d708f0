/*
 * Turns the C1 to C4 push chain plus its own push into cumulative flags: playAnimCn is raised once
 * pushes 1 to n are all set, and is never lowered. OnMouseDown accepts a push only after C4 is
 * pushed. The first accepted push raises a sound flag and starts this object's tween.
 */
using UnityEngine;

public class PushSculptureC5 : MonoBehaviour {
	
	public bool playAnimC1;
	public bool playAnimC2;
	public bool playAnimC3;
	public bool playAnimC4;
	public bool playAnimC5;
	public bool push;
	public PushSculptureC1 pushC1;
	public PushSculptureC2 pushC2;
	public PushSculptureC3 pushC3;
	public PushSculptureC4 pushC4;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (pushC1.push) {
			playAnimC1 = true;
				}
		if (pushC1.push && pushC2.push) {
			playAnimC2 = true;
		}

		if (pushC1.push && pushC2.push && pushC3.push) {
			playAnimC3 = true;
		}

		if (pushC1.push && pushC2.push && pushC3.push && pushC4.push) {
			playAnimC4 = true;
				}

		if (pushC1.push && pushC2.push && pushC3.push && pushC4.push && push) {
			playAnimC5 = true;
		}

	}
	
	public void OnMouseDown() {

		if (pushC4.push) {
			// The !push guard keeps the sound and the tween from restarting on later clicks.
			if(!push)
			{
				AudioInventoryObj.tiltchest4 = true;
				GetComponent<TweenTransform>().enabled = true;
			}
			push = true;
				}
	}
}
