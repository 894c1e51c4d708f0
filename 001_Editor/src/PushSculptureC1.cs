using UnityEngine;

/// <summary>
/// First block of the push sequence; has no precondition.
/// </summary>
public class PushSculptureC1 : MonoBehaviour {

	public bool push;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnMouseDown() {
		// Sound plays only on the first press; later taps just keep push true.
		if (!push)
		{
			AudioInventoryObj.roslyn = true;
		}
		push = true;
	}
}
