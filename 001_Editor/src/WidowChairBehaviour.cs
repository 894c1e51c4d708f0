/*
 * Second step of the table sequence: after tableopen1, with tableopen2 unset and nothing
 * animating, a click sets tableopen2 and plays the parent's "Open2" animation.
 */
using UnityEngine;

public class WidowChairBehaviour : MonoBehaviour {

	public GameObject parent;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        if (parent.GetComponent<TableBehaviour>().tableopen1 && !parent.GetComponent<TableBehaviour>().tableopen2 && !parent.animation.isPlaying)
        {
            parent.GetComponent<TableBehaviour>().tableopen2 = true;
            parent.animation.Play("Open2");
			AudioInventoryObj.cointable4 = true;
        }
    }
}
