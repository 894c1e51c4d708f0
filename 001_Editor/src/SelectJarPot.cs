using UnityEngine;

public class SelectJarPot : MonoBehaviour {
	public Collider col;
	public GameObject inventory, inventorypopup;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		// Ignored during inventory, popup or cutscene. The collider is turned off so the view is
		// entered once.
		if (!inventory.activeSelf && !inventorypopup.activeSelf && !Cutscenes.cutscene)
		{
			FirstPersonView.jarpotcam = true;
			col.enabled = false;
		}
			
	}
}
