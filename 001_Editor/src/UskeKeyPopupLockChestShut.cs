using UnityEngine;

public class UskeKeyPopupLockChestShut : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Hides itself as soon as the lock-chest camera flag clears.
		if (!FirstPersonView.lockchestcam)
		{
			gameObject.SetActive(false);
		}
	
	}
}
