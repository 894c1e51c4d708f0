using UnityEngine;

public class TunnelSceneInit : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
        FlurryEventManager.Instance.logEvent("TunnelSceneLoad", false);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
