using UnityEngine;

public class CamSwitchF : MonoBehaviour {

	public MainAnim switchF;
	public bool playAnimF;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	public void OnMouseDown()
	{
		// Works only after MainAnim reports the camera has reached F.
		if (switchF.gotoF) {
			playAnimF = true;
			AudioInventoryObj.door1 = true;
		}
	}
}
