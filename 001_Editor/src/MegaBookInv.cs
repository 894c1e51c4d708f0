/*
 * Carries the inventory across a scene change in static fields: SaveInv copies the eight slot
 * sprite names, the coin and gemstone counts from InventoryManager and the player health from
 * DestroyScript, and LoadInv writes them back. Static fields persist while the app runs, so
 * SaveInv runs in the scene being left and LoadInv on an instance in the scene reached, whose
 * eight slot sprites must be assigned.
 */
using UnityEngine;

public class MegaBookInv : MonoBehaviour
{
	public static string invitem1 = null;
	public static string invitem2;
	public static string invitem3;
	public static string invitem4;
	public static string invitem5;
	public static string invitem6;
	public static string invitem7;
	public static string invitem8;
	
	public static string coinindex0;
	public static string coinindex1;
	public static string coinindex2;
	public static string coinindex3;
	public static string coinindex4;
	public static string coinindex5;
	public static string coinindex6;
	public static string coinindex7;
	public static string coinindex8;
	public static string coinindex9;
	public static string coinindex10;
	public static string coinindex11;
	
	public static int coincounter;
	public static int gemstonecounter;

	public static float playerhealth;
	
	

	public UISprite cpInvItem1;
	public UISprite cpInvItem2;
	public UISprite cpInvItem3;
	public UISprite cpInvItem4;
	public UISprite cpInvItem5;
	public UISprite cpInvItem6;
	public UISprite cpInvItem7;
	public UISprite cpInvItem8;
	
	
	void Start()
	{
		
	}
	
	
	void Update()
	{
		
	}
	
	
	public void SaveInv()
		{
			
			invitem1 = cpInvItem1.spriteName;
			invitem2 = cpInvItem2.spriteName;
			invitem3 = cpInvItem3.spriteName;
			invitem4 = cpInvItem4.spriteName;
			invitem5 = cpInvItem5.spriteName;
			invitem6 = cpInvItem6.spriteName;
			invitem7 = cpInvItem7.spriteName;
			invitem8 = cpInvItem8.spriteName;
			
		coincounter = InventoryManager.coincounter;
		gemstonecounter = InventoryManager.gemstonecounter;
		playerhealth = DestroyScript.playerhealth;
		}
	
	public void LoadInv()
		{
			
			// Slots are restored by sprite name only; before any SaveInv the names are null and
			// the counts and health zero, and those are written back as they are.
			cpInvItem1.spriteName = invitem1;
			cpInvItem2.spriteName = invitem2;
			cpInvItem3.spriteName = invitem3;
			cpInvItem4.spriteName = invitem4;
			cpInvItem5.spriteName = invitem5;
			cpInvItem6.spriteName = invitem6;
			cpInvItem7.spriteName = invitem7;
			cpInvItem8.spriteName = invitem8;

			
			InventoryManager.coincounter = coincounter;
			InventoryManager.gemstonecounter = gemstonecounter;
			DestroyScript.playerhealth = playerhealth;
			
		}
}
