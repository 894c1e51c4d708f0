using UnityEngine;

public class CamSwitchB : MonoBehaviour {

	public MainAnim switchB;
	public bool startAnimB;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void OnMouseDown()
	{
		// Works only after MainAnim reports the camera has reached B.
		if (switchB.gotoB) {
			startAnimB = true;
			AudioInventoryObj.spikeup = true;
		}
	}
}
