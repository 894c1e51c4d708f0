/*
 * Lets an object take part in one keep-or-drop decision. RegisterDelegate adds PickResult to
 * InventoryManager.item_keep_delegate. PickResult removes itself, then hides the object if it was
 * kept or shows it if it was dropped.
 */
using UnityEngine;

public class ItemKeepDropScript : MonoBehaviour {
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void RegisterDelegate(){
		if (Debug.isDebugBuild) {
			Debug.Log("RegisterDelegate  ");
		}
		InventoryManager.item_keep_delegate += PickResult;
	}


	public void PickResult(bool isKeep) {
		if (Debug.isDebugBuild) {
			Debug.Log("PickResult " + isKeep);
		}

		InventoryManager.item_keep_delegate -= PickResult;

		if (isKeep) {
			this.gameObject.SetActive(false);
		}else{
			gameObject.SetActive(true);
		}
	}

}
