/*
 * Sets GlobalController.IsPlayerOnBeach when any collider enters or leaves this trigger, then
 * raises OnPlayerOnBeach with the new value if it has subscribers.
 */
using UnityEngine;

public class DetectBeachScript : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
	    
	}
	
	// Update is called once per frame
	void Update ()
    {
	}

    void OnTriggerEnter(Collider collider)
    {
		GlobalController.IsPlayerOnBeach = true;
		if (GlobalController.OnPlayerOnBeach != null)
			GlobalController.OnPlayerOnBeach (true);
    }

    void OnTriggerExit(Collider collider)
    {
		GlobalController.IsPlayerOnBeach = false;
		if (GlobalController.OnPlayerOnBeach != null)
			GlobalController.OnPlayerOnBeach (false);
    }
}
