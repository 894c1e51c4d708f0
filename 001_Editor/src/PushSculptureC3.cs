using UnityEngine;

/// <summary>
/// Third block; requires block 2, which itself requires block 1.
/// </summary>
public class PushSculptureC3 : MonoBehaviour {
	
	public bool push;
	public PushSculptureC2 pushC2;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Out-of-order taps are dropped silently.
	/// </summary>
	public void OnMouseDown() {
		if(Debug.isDebugBuild)
		{
			Debug.Log("ClickPushc3 - pushC2.push " + pushC2.push);
		}
		if (pushC2.push) {
			if (!push)
			{
				AudioInventoryObj.cptx = true;
			}
			push = true;
		}
	}
}
