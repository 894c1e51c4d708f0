/*
 * Third step of the table sequence: a click plays the parent's "Open3" animation and sets its
 * tableopen flag, only once tableopen1 and tableopen2 are set, tableopen is unset and nothing is
 * animating.
 */
using UnityEngine;

public class CompassBehaviour : MonoBehaviour {

	public GameObject parent;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        if (parent.GetComponent<TableBehaviour>().tableopen1 && parent.GetComponent<TableBehaviour>().tableopen2 && !parent.GetComponent<TableBehaviour>().tableopen && !parent.animation.isPlaying)
        {
            parent.GetComponent<TableBehaviour>().tableopen = true;
            parent.animation.Play("Open3");
			AudioInventoryObj.cointable5 = true;
        }
    }
}
