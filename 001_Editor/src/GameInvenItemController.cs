/*
 * Shows one inventory entry by setting its own UISprite and the child ItemCountLabel from a
 * GameInvenItem.
 */
using UnityEngine;

public class GameInvenItemController : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SetInvenData( GameInvenItem invenItem ){
		UISprite itemIconSprite
			= gameObject.GetComponent<UISprite>();
		
		UILabel itemCountLabel
			= transform.Find( "ItemCountLabel" ).GetComponent<UILabel>();
		
		GameInvenItem.InvenItemType invenItemType = invenItem.ItemType;
		// Only the coin type is handled; any other type leaves the icon and count as they were.
		switch( invenItemType )
		{
		case GameInvenItem.InvenItemType.item_type_coin:
			itemIconSprite.spriteName = "char-coin";
			itemCountLabel.text = invenItem.ItemCount.ToString();
			if( Debug.isDebugBuild ){
				Debug.Log("- UpdateInven : Coin " + invenItem.ItemCount.ToString());
			}
			break;
		}
	}
}
