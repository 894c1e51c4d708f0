using UnityEngine;

public class LoadFirstScene : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// The name must be listed in the build settings, or nothing loads.
		Application.LoadLevel("LoadingScene");
	}
}
