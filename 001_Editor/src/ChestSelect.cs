/*
 * Handles clicks on two tagged chests: a click on chest1 within 5 units of fp, or on chest2 at any
 * distance, switches to that chest's roam camera and disables boxy so the chest can't be clicked
 * again.
 */
using UnityEngine;

public class ChestSelect : MonoBehaviour {

	public static bool chest1selected;
	public static bool chest2selected;
	
	public BoxCollider boxy;
	
	public GameObject inventory;
	public GameObject inventorypopup;
	
	public GameObject fp;
	
	// Use this for initialization
	void Start () {
	
		// Start clears both static flags, so each scene load begins with neither chest marked as
		// selected.
		chest1selected = false;
		chest2selected = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown()
	{
		if(!chest1selected)
		if(!inventory.activeSelf && !inventorypopup.activeSelf && tag == "chest1" && !Cutscenes.cutscene)
		{
			if(Vector3.Distance(fp.transform.position , transform.position) < 5 && !FirstPersonView.chestroamcam && !FirstPersonView.chestcam)
			{
				FirstPersonView.chestroamcam = true;
				boxy.enabled = false;
			}
		}
		
		if(!chest2selected)
		if(!inventory.activeSelf && !inventorypopup.activeSelf && tag == "chest2" && !Cutscenes.cutscene  && !FirstPersonView.chest2roamcam  && !FirstPersonView.chest2cam)
		{
			FirstPersonView.chest2roamcam = true;
				boxy.enabled = false;
			
		}
		
	}
	
}
