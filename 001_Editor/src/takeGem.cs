using UnityEngine;

public class takeGem : MonoBehaviour {

	public GameObject trolleyCam;
	public GameObject caveCam;
	public selectChest selected;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void OnMouseDown()
	{
		// Returns to the trolley camera after 6 s. Each extra click schedules another switch.
		Invoke ("switchCam", 6.0f);
	}

	public void switchCam()
	{
		trolleyCam.SetActive (true);
		caveCam.SetActive (false);
		selected.railChest = false;
	}
}
