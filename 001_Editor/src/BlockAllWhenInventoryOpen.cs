using UnityEngine;

public class BlockAllWhenInventoryOpen : MonoBehaviour {

	public GameObject inventory;
	public GameObject inventorypopup;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The collider is enabled only while the popup is active and is re-checked every frame.
		if(inventorypopup.activeSelf)
		{
			collider.enabled = true;
		}
		else
		{
			collider.enabled = false;
		}
	}
}
