using UnityEngine;

public class ArcadiaSelect : MonoBehaviour {

	public Collider self;
	public GameObject inventory;
	public GameObject inventorypopup;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		// Blocked while any inventory UI, cutscene or sword view is up. Disabling the collider
		// makes the selection one-shot.
		if(!inventory.activeSelf && !inventorypopup.activeSelf && !Cutscenes.cutscene && !FixSword.fpswordActive && !FirstPersonBeach.arcadia){
			FirstPersonBeach.arcadia = true;
			self.enabled = false;
		}
	}
}
