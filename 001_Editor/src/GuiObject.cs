using UnityEngine;

/// <summary>
/// OnEnable and Update are empty, so attaching this does nothing.
/// </summary>
public class GuiObject : MonoBehaviour {
	
	void OnEnable () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
