using UnityEngine;

public class RailSound : MonoBehaviour {

	public GameObject railcam;
	public GameObject railsound;
	public bool play;

	// Use this for initialization
	void Start () {
		play = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(railcam.activeSelf){
			railsound.SetActive(true);

			// The play flag makes Play fire only the first time the rail camera is active; later
			// activations only re-enable the object.
			if(!play){
				railsound.GetComponent<SECTR_PointSource>().Play();
				play = true;
			}
		}
		else if(!railcam.activeSelf){
			railsound.SetActive(false);
		}
	}
}
