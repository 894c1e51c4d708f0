using UnityEngine;

/// <summary>
/// Fourth block; its tween starts once, on first valid press.
/// </summary>
public class PushSculptureC4 : MonoBehaviour {
	
	public bool push;
	public PushSculptureC3 pushC3;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void OnMouseDown() {
		
		// Requires block 3 to have been pushed.
		if (pushC3.push) {
			if(!push)
			{
				AudioInventoryObj.tiltchest4 = true;
				GetComponent<TweenTransform>().enabled = true;
			}
			push = true;
		}
	}
}
