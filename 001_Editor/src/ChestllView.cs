/*
 * A click, when the chestll camera is off and no inventory, popup or cutscene is up, disables this
 * collider, enables the keyhole collider and switches to the chestll camera.
 */
using UnityEngine;

public class ChestllView : MonoBehaviour {

	public Collider keyholecol;
	public Collider self;
	public GameObject inventory;
	public GameObject inventorypopup;
	public GameObject plpopup;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown()
	{
		if(!FirstPersonView.chestllcam)
		if(!inventory.activeSelf && !inventorypopup.activeSelf && !Cutscenes.cutscene && !plpopup.activeSelf)
		{
			self.enabled = false;
			keyholecol.enabled = true;
			FirstPersonView.chestllcam = true;
		}
	}
}
