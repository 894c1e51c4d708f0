using UnityEngine;

/// <summary>
/// Second block; ignored until block 1 is pushed.
/// </summary>
public class PushSculptureC2 : MonoBehaviour {
	
	public bool push;
	public PushSculptureC1 pushC1;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Taps out of order do nothing, and no flag is changed.
	/// </summary>
	public void OnMouseDown() {
		if(Debug.isDebugBuild)
		{
			Debug.Log("ClickPushc2 - puchC1.push " + pushC1.push);
		}
		if (pushC1.push) {
			if (!push)
			{
				AudioInventoryObj.roslyn = true;
			}
			push = true;
				}
	}
}
