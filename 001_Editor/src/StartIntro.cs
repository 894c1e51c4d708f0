using UnityEngine;

public class StartIntro : MonoBehaviour {

	public static bool loadIntro = false;

	// Use this for initialization
	void Start () {
		// Static flag survives level loads, so scene 0 is loaded only once per run.
		if (!loadIntro){
			Application.LoadLevel(0);
			loadIntro = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
