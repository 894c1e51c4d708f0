using UnityEngine;

public class AudioCatcherExterior : MonoBehaviour {
	public GameObject[] cams;
	public AudioCatcherExterior() {}
	
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {
		// The first active camera in array order wins. With none active, the last pose is kept.
		foreach(GameObject _cam in cams){
			if (_cam.activeSelf){
				transform.position = _cam.transform.position;
				transform.rotation = _cam.transform.rotation;
				break;
			}
		}
	}
}
