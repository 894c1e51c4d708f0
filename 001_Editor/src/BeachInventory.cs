/*
 * Saves eight inventory slot sprites and the coin and gemstone counters to PlayerPrefs under
 * Beach-specific keys. It restores the slot sprites and the gemstone counter the first time Update
 * runs while the Beach level is loaded. The load flag limits that restore to once per component
 * lifetime. Saving also records Beach as the current level.
 */
using UnityEngine;

public class BeachInventory : MonoBehaviour
{
	
	public UISprite item1;
	public UISprite item2;
	public UISprite item3;
	public UISprite item4;
	public UISprite item5;
	public UISprite item6;
	public UISprite item7;
	public UISprite item8;
	bool load;
	
	void Start ()
	{
		load = false;
	
	}
	
	void Update ()
	{
		// Checked in Update rather than in Start, so the restore waits until the loaded level name
		// reads Beach. Setting load afterwards stops later frames from overwriting slots changed
		// during play.
		if(!load && Application.loadedLevelName == "Beach")
		{
			LoadBeachInventory();
			load = true;
		}
	
	}
	
	public void SaveBeachInventory()
	{
		PlayerPrefs.SetString("invitem1beach", item1.spriteName);
		PlayerPrefs.SetString("invitem2beach", item2.spriteName);
		PlayerPrefs.SetString("invitem3beach", item3.spriteName);
		PlayerPrefs.SetString("invitem4beach", item4.spriteName);
		PlayerPrefs.SetString("invitem5beach", item5.spriteName);
		PlayerPrefs.SetString("invitem6beach", item6.spriteName);
		PlayerPrefs.SetString("invitem7beach", item7.spriteName);
		PlayerPrefs.SetString("invitem8beach", item8.spriteName);
		PlayerPrefs.SetInt("coincounterbeach", InventoryManager.coincounter);
		PlayerPrefs.SetInt("gemstonecounterbeach", InventoryManager.gemstonecounter);
		PlayerPrefs.SetString("currentLevel","Beach");
	}
	
	public void LoadBeachInventory()
	{
		// A slot with no saved key falls back to the sprite named Button.
		item1.spriteName = PlayerPrefs.GetString("invitem1beach","Button");		
		item2.spriteName = PlayerPrefs.GetString("invitem2beach","Button");	
		item3.spriteName = PlayerPrefs.GetString("invitem3beach","Button");	
		item4.spriteName = PlayerPrefs.GetString("invitem4beach","Button");	
		item5.spriteName = PlayerPrefs.GetString("invitem5beach","Button");	
		item6.spriteName = PlayerPrefs.GetString("invitem6beach","Button");	
		item7.spriteName = PlayerPrefs.GetString("invitem7beach","Button");	
		item8.spriteName = PlayerPrefs.GetString("invitem8beach","Button");	
		InventoryManager.gemstonecounter = PlayerPrefs.GetInt("gemstonecounterbeach",0); 
	}
}
