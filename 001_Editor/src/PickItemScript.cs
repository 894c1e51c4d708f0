/*
 * Makes an object a clickable inventory pickup. On each left click, a ray from the assigned camera
 * or the main camera is tested against all colliders along it. If this object is among the hits,
 * Item_Clicked flags the pickup on InventoryManager and adds PickResult to the keep delegate. For
 * a coin it also hides the mesh and the effect child. PickResult later turns the object off if
 * kept, or brings back the mesh and effect if not.
 */
using UnityEngine;

public class PickItemScript : MonoBehaviour
{
	public enum ITEM_TYPE
	{
		coin
	}
	
	public ITEM_TYPE type;
	
	public GameObject inventorypopup;
	
	public GameObject inventory;

	public Camera camera;

	public GameObject item_effect_obj;
	
	// Use this for initialization
	void Start ()
	{
		// Any reference left empty falls back to the one on the DestroyScript instance. The effect
		// falls back to the first child.
		if(inventorypopup == null){
			inventorypopup = DestroyScript.GetInstance().inventorypopup;
		}
		if(inventory == null){
			inventory = DestroyScript.GetInstance().inventory;
		}
		if (item_effect_obj == null && transform.childCount > 0) {
			item_effect_obj = transform.GetChild(0).gameObject;
		}
	}
	
	public void Item_Clicked ()
	{
		
		InventoryManager.openpopup = true;
		
		InventoryManager.objname = type.ToString ();
		
		InventoryManager.item_keep_delegate += PickResult;
		
		// ITEM_TYPE has only coin, so this string test passes for every pickup.
		if (type.ToString () == "coin") {
			InventoryManager.coinselected = true;
			AudioInventoryObj.coin = true;

			GetComponent<MeshRenderer>().enabled = false;

			if(item_effect_obj != null){
				item_effect_obj.SetActive(false);
			}
		}
		if(Debug.isDebugBuild){
			Debug.Log(gameObject + " item_Clicked");
		}
		
	}

	public void PickResult(bool isKeep) {
		InventoryManager.item_keep_delegate -= PickResult;
		if (isKeep) {
			this.gameObject.SetActive(false);
		}else{
			GetComponent<MeshRenderer>().enabled = true;

			if(item_effect_obj != null){
				item_effect_obj.SetActive(true);
			}
		}
		
	}
	
	void Update ()
	{
		if (Input.GetMouseButtonDown (0)) {
			Camera cam = null;
			if(camera == null){
				cam = Camera.main;

			}else{
				cam = camera;
			}

			if(cam != null){
				Ray ray = cam.ScreenPointToRay (Input.mousePosition);

				// RaycastAll is used so this object still counts when other colliders lie in front
				// of it. The instance-ID check then keeps only hits on this object.
				var hit_list = Physics.RaycastAll(ray);

				foreach(var hit in hit_list){
					if(hit.collider.gameObject.GetInstanceID() == gameObject.GetInstanceID()){

						PickItemScript script = hit.collider.gameObject.GetComponent<PickItemScript>(); 
						if(script != null){
							script.Item_Clicked();
							break;
						}
					}
				}
			}
		}
	}
}
