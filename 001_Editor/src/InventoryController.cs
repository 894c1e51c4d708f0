using UnityEngine;

public class InventoryController : MonoBehaviour 
{
	public GameObject[] inventoryitems;
	//coin =0

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	void OnEnable() 
	{
		UpdateInventory ();
	}
	
	/// <summary>
	/// Only slot 0 is updated, and only with the coin icon once the coin count is nonzero; the
	/// sprite is never reset back.
	/// </summary>
	public void UpdateInventory()
	{
		if(InventoryManager.coincounter != 0)
		{
			inventoryitems[0].GetComponent<UISprite>().spriteName = "CoinIcon";
		}
	}
}
