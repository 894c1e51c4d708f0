/*
 * Copies the eight inventory slot sprite names and the InventoryManager counters into PlayerPrefs
 * and restores them. The checkpoint scripts call SaveInvCP when a checkpoint is reached and
 * LoadInvCP after moving the player back. Awake stores the latest instance in a static field for
 * GetInstance.
 */
using UnityEngine;

public class SaveInventoryCP : MonoBehaviour {

	public UISprite cpInvItem1;
	public UISprite cpInvItem2;
	public UISprite cpInvItem3;
	public UISprite cpInvItem4;
	public UISprite cpInvItem5;
	public UISprite cpInvItem6;
	public UISprite cpInvItem7;
	public UISprite cpInvItem8;
	
	/// <summary>
	/// Each Awake overwrites this, so the last instance to wake wins. It stays null until some
	/// instance has woken.
	/// </summary>
	private static SaveInventoryCP instance;

	public static SaveInventoryCP GetInstance()
	{
		return instance;	
	
	}
	void Awake()
	{
		instance = this;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Each key invitemNCP stores only the sprite name of slot N, so a slot's contents are
	/// identified by that name alone.
	/// </summary>
	public void SaveInvCP()
	{
		
		PlayerPrefs.SetString("invitem1CP", cpInvItem1.spriteName);
		PlayerPrefs.SetString("invitem2CP", cpInvItem2.spriteName);
		PlayerPrefs.SetString("invitem3CP", cpInvItem3.spriteName);
		PlayerPrefs.SetString("invitem4CP", cpInvItem4.spriteName);
		PlayerPrefs.SetString("invitem5CP", cpInvItem5.spriteName);
		PlayerPrefs.SetString("invitem6CP", cpInvItem6.spriteName);
		PlayerPrefs.SetString("invitem7CP", cpInvItem7.spriteName);
		PlayerPrefs.SetString("invitem8CP", cpInvItem8.spriteName);
		
		PlayerPrefs.SetInt("coincounterCP", InventoryManager.coincounter);
		PlayerPrefs.SetInt("gemstonecounterCP", InventoryManager.gemstonecounter);
	}
	
	public void LoadInvCP()
	{
		
		// A slot that has no saved key gets the sprite name "Button".
		cpInvItem1.spriteName = PlayerPrefs.GetString("invitem1CP", "Button");
		cpInvItem2.spriteName = PlayerPrefs.GetString("invitem2CP", "Button");
		cpInvItem3.spriteName = PlayerPrefs.GetString("invitem3CP", "Button");
		cpInvItem4.spriteName = PlayerPrefs.GetString("invitem4CP", "Button");
		cpInvItem5.spriteName = PlayerPrefs.GetString("invitem5CP", "Button");
		cpInvItem6.spriteName = PlayerPrefs.GetString("invitem6CP", "Button");
		cpInvItem7.spriteName = PlayerPrefs.GetString("invitem7CP", "Button");
		cpInvItem8.spriteName = PlayerPrefs.GetString("invitem8CP", "Button");
		
		// Falls back to 0 when no gemstone snapshot exists, such as after clearCheckPoints deletes
		// it.
		InventoryManager.gemstonecounter = PlayerPrefs.GetInt("gemstonecounterCP", 0);
	}
	
}
