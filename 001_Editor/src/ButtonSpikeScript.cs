using UnityEngine;

public class ButtonSpikeScript : MonoBehaviour {

	public ButtonScript b;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Hides the spike once its button is clicked. With the object inactive, Update stops
		// running.
		if(b.clicked){
			gameObject.SetActive(false);
		}
	}
}
