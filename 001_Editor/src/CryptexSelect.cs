using UnityEngine;

public class CryptexSelect : MonoBehaviour {

	public Collider boxy;
	
	public GameObject fp;
	
	public GameObject inventory;
	public GameObject inventorypopup;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// The trigger collider stays off while the cryptex view is open, so it cannot be clicked
		// again.
		if(!FirstPersonView.cryptex)
		{
			boxy.enabled = true;
		}
		else
		{
			boxy.enabled = false;
		}
	
	}
	
	void OnMouseDown()
	{
		
		if(fp.activeSelf && !inventory.activeSelf && !inventorypopup.activeSelf)
			FirstPersonView.cryptex = true;
		
	}
	
}
