/*
 * Click handler on the table: once the table is fully open, it restores a quarter of player health
 * and closes the table; otherwise, with no menu or cutscene showing, it switches to the table
 * camera.
 */
using UnityEngine;

public class GBehaviour : MonoBehaviour {

	public GameObject parent;
	public GameObject inventory;
	public GameObject inventorypopup;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
    void OnMouseDown()
    {
        if (parent.GetComponent<TableBehaviour>().tableopen && !parent.animation.isPlaying)
        {
			DestroyScript.playerhealth += 0.25f;
			// The clamp keeps health within 0..1, so 0.9 + 0.25 gives 1.
			DestroyScript.playerhealth = Mathf.Clamp(DestroyScript.playerhealth, 0, 1);
			parent.GetComponent<TableBehaviour>().CloseTable();
        }
		else if (!inventory.activeSelf && !inventorypopup.activeSelf && !Cutscenes.cutscene && !FirstPersonView.tablecam)
		{
			FirstPersonView.tablecam = true;
		}
    }
}
