using UnityEngine;

public class BeachToTunnel : MonoBehaviour {

	public GameObject popup;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnMouseDown () {
		popup.SetActive (true);
	}

	/// <summary>
	/// Closes the popup and hides the first-person player before the falling sequence starts.
	/// </summary>
	public void loadFall () {


		popup.SetActive(false);
		

		DestroyScript.GetInstance().fp.SetActive(false);

		BeachSceneManager.GetInstance().WomanFallingStart();
	}
}
