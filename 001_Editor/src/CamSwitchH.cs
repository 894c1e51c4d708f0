using UnityEngine;

public class CamSwitchH : MonoBehaviour {

	public MainAnim switchH;
	public bool pushed = false;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void OnMouseDown()
	{
		// Works only after MainAnim reports the camera has reached H.
		if (switchH.gotoH) {
			pushed = true;
			AudioInventoryObj.cube = true;
		}
	}
}
