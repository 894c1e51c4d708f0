/*
 * A click, when the chestll camera is off and no inventory, popup or cutscene is showing, disables
 * this collider, enables the keyhole collider and switches to the chest3d camera.
 */
using UnityEngine;

public class Chest3dView : MonoBehaviour {

	public Collider keyholecol;
	public Collider self;
	public GameObject inventory;
	public GameObject inventorypopup;
	public GameObject plpopup;
	public GameObject keypopup;	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown()
	{
		if(!FirstPersonView.chestllcam)
		if(!inventory.activeSelf && !inventorypopup.activeSelf && !Cutscenes.cutscene  && !plpopup.activeSelf  && !keypopup.activeSelf)
		{
			self.enabled = false;
			keyholecol.enabled = true;
			FirstPersonView.chest3dcam = true;
		}
	}
}
