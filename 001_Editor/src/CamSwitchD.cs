using UnityEngine;

public class CamSwitchD : MonoBehaviour {
	
	public MainAnim switchD;
	public bool startAnimD;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void OnMouseDown()
	{
		// Works only after MainAnim reports the camera has reached D.
		if (switchD.gotoD) {
			startAnimD = true;
			AudioInventoryObj.wallSlide = true;
		}
	}
}
