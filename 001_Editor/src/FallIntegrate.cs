/*
 * Starts the exterior fall sequence when the object named FP enters this trigger, hiding every
 * object in gobjects at that moment. Each frame it ends the sequence once the shared player health
 * is at or below the 0.05 injury threshold.
 */
using UnityEngine;

public class FallIntegrate : MonoBehaviour {

    public GameObject[] gobjects;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if(DestroyScript.playerhealth <= 0.05f)
        {
            FirstPersonExterior.fallsequence = false;
        }
	}

    void OnTriggerEnter(Collider hit)
    {
        // The collider is matched by name, so only an object named exactly FP starts the sequence.
        if(hit.name == "FP")
        {
            foreach(GameObject gObject in gobjects)
            {
                gObject.SetActive(false);
            }
            FirstPersonExterior.fallsequence = true;
        }
    }
}
