using UnityEngine;

public class GolgothaGemAudio : MonoBehaviour {

	public GameObject inventorypopup;
	public GameObject inventory;
	public InventoryManager invm;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void OnMouseDown(){

		// Ignores taps while the inventory, its popup or either aim camera is open.
		if (inventory.activeSelf == false && inventorypopup.activeSelf == false && FirstPersonView.switchaimcam == false && FirstPersonView.switchaim2cam == false) {
		
			AudioInventoryObj.golGem = true;
		}
	}
}
