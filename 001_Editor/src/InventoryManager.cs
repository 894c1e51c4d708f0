/*
 * Keeps the player's inventory as a fixed row of UI slot sprites and moves world objects into and
 * out of it, with each slot's sprite name as the only record of what it holds. A pickup is offered
 * through the static objname and openpopup: Update shows the matching preview in the popup, then
 * AddToInventory stores the item or Drop puts it back. InventoryItemClicked inspects the slot
 * stored in index and raises itemexists, which makes a later Drop act on that slot instead of on
 * objname. Most removals shift the later slots down one and refill the last with "Button". Update
 * also turns combinations of static selected flags and camera flags into cutscenes.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Inventory of slot sprites. Each slot in inventoryitems is a UISprite whose spriteName says what
/// the slot holds, and "Button" marks an empty slot. Slot 0 is kept for coins: every coin pickup
/// shares one slot, and other pickups never go into slot 0. Which item a slot holds is known only
/// from its sprite name, so the names used here must match the atlas exactly, including case
/// ("Coin2" but "coin13").
/// </summary>
public class InventoryManager : MonoBehaviour
{
	/// <summary>
	/// Callback type for item_keep_delegate. AddToInventory calls it with true and Drop with false,
	/// each as its last step, only when a handler is assigned, and whether or not an item actually
	/// moved.
	/// </summary>
	public delegate void Item_KeepDelegate(bool isKeep);
	/// <summary>
	/// Name of the world object currently offered for pickup, compared as an exact string
	/// everywhere, so "coin" and "coin2" are different items and a misspelled name matches no
	/// branch. "gemstone(Clone)" is accepted beside "gemstone" because Unity appends "(Clone)" to
	/// instantiated copies.
	/// </summary>
	public static string objname;
	public string[] spritenames;
	/// <summary>
	/// The slots in display order, each needing a UISprite. Slot 0 is the coin slot, and the last
	/// slot is the one set to "Button" after every shift.
	/// </summary>
	public GameObject[] inventoryitems;
	/// <summary>
	/// Preview panels for the popup, picked by fixed indexes in Update and InventoryItemClicked.
	/// The highest index used is 26, so the array needs at least 27 entries in the order those
	/// indexes assume.
	/// </summary>
	public GameObject[] inventoryobjects;
	/// <summary>
	/// Pickup request flag. Update acts on it only on a frame when the popup is closed and clears
	/// it once the prompt is shown, so one request opens the prompt once. Start clears it as well.
	/// </summary>
	public static bool openpopup;
	public GameObject inventorypopup;
	/// <summary>
	/// Whether this panel is active decides whether invarr is shown again, in every close path
	/// except CloseInventoryPopup.
	/// </summary>
	public GameObject inventory;
	/// <summary>
	/// Popup buttons. keep is hidden only for the Letter, letter2, scroll and BeachScroll prompts.
	/// drop is shown on every pickup prompt but hidden by InventoryItemClicked for coins and keys
	/// in first-person view. The five use buttons are hidden on a pickup prompt and shown only by
	/// InventoryItemClicked when the selected slot holds the matching tool.
	/// </summary>
	public GameObject keep, drop,use, useawl, usemg,useaxe, useSword;
	/// <summary>
	/// Drop places each item it puts back at this object's position, except the arrow, which goes
	/// to arrowgroundpos.
	/// </summary>
	public GameObject player;
	/// <summary>
	/// Scratch reference reused by the loops below. It holds only the slot sprite last looked at
	/// and carries no state between calls.
	/// </summary>
	private UISprite spritescript;
	//Inventoryitems
	public GameObject coin;
	/// <summary>
	/// The selected flags are public statics, and nothing in this class raises them. Update reads
	/// them in fixed combinations and lowers only the flags of a combination that fired, so a flag
	/// raised without its partners stays up until they arrive.
	/// </summary>
	public static bool coinselected;
	public GameObject coin2;
	public static bool coin2selected;
	public GameObject coin3;
	public static bool coin3selected;
	public GameObject coin4;
	public static bool coin4selected;
	public GameObject coin5;
	public static bool coin5selected;
	public GameObject coin6;
	public static bool coin6selected;
	public GameObject coin7;
	public static bool coin7selected;
	public static Item_KeepDelegate item_keep_delegate;
	
	/// <summary>
	/// Stack size of the coin slot, kept by ProfileManager under the coin item type rather than in
	/// a field. Each ++ or -- here is therefore a read followed by a write through ProfileManager,
	/// and Start does not reset it. The -1 third argument is passed through unchanged.
	/// </summary>
	public static int coincounter{
		get{
			return Singleton<ProfileManager>.Instance.GetItemCount(GameInvenItem.InvenItemType.item_type_coin);
		}
		set{
			Singleton<ProfileManager>.Instance.SetItemCount(GameInvenItem.InvenItemType.item_type_coin,value,-1);
		}
	}
	/// <summary>
	/// Sprite names of the held coins in pickup order, one entry per coin. Start fills 14 empty
	/// entries, and UpdateCoinInventory writes into the first empty one. Drop empties the last
	/// filled entry so the coin slot can show the coin picked up before it.
	/// </summary>
	public static string[] coins;
	/// <summary>
	/// Sprite name of the coin just added. AddToInventory sets it immediately before
	/// UpdateCoinInventory reads it.
	/// </summary>
	private string coinname;
	public GameObject screwdriver;
	public static bool screwdriverselected;
	public GameObject letter;
	public static bool letterselected;
	public GameObject arrow;
	public GameObject arrowpos;
	/// <summary>
	/// Where a dropped arrow is placed, taking this object's rotation as well. The arrow gets no
	/// physics push.
	/// </summary>
	public GameObject arrowgroundpos;
	public static bool arrowselected;
	public GameObject book;
	public static bool bookselected;
	public GameObject scroll;
	public static bool scrollselected;
	public GameObject compass;
	/// <summary>
	/// Its active state is the test for first-person view in InventoryItemClicked and UseCompass.
	/// </summary>
	public GameObject fpcam;
	/// <summary>
	/// First-person copies of tools. The Use methods show them, and Drop hides the one belonging to
	/// the item dropped. For compass, awl, axe and sword, InventoryItemClicked offers a use button
	/// only while the copy is hidden. fpawl is shared by awl, PickLock2 and PickLock3.
	/// </summary>
	public GameObject fpcompass;
	public GameObject lavacompass;
	public GameObject fpawl;
	public GameObject fpaxe;
	public GameObject fpSword;
	public static bool compassselected;
	/// <summary>
	/// The present flags are outputs of the Test methods below. Each holds the result of the last
	/// call and is not updated when slots change.
	/// </summary>
	public static bool compasspresent;
	public GameObject key1;
	public GameObject key2;
	public GameObject key3;
	public GameObject key4;
	public static bool key1selected;
	public static bool key2selected;
	public static bool key3selected;
	public static bool key4selected;
	public static bool keypresent;
	public static bool coinpresent;
	public GameObject axe;
	public static bool axeselected;
	public GameObject locket;
	public static bool locketselected;
	public GameObject letter2;
	public static bool letter2selected;
	public GameObject mglass;
	public static bool mglassselected;
	public GameObject sheckle;
	public static bool sheckleselected;
	public static bool shecklepresent;
	public GameObject sealtemplar;
	public static bool sealtemplarselected;
	public GameObject twoparts;
	public static bool twopartsselected;
	public GameObject coin8;
	public static bool coin8selected;
	public GameObject coin9;
	public static bool coin9selected;
	public GameObject coin10;
	public static bool coin10selected;
	public GameObject coin11;
	public static bool coin11selected;
	public GameObject key5;
	public static bool key5selected;
	public GameObject sword;
	public static bool swordselected;
	public GameObject coin12;
	public static bool coin12selected;
	public GameObject coin13;
	public static bool coin13selected;
	public GameObject coin14;
	public static bool coin14selected;
	public GameObject beacharrow;
	public static bool beacharrowselected;
	public GameObject key6;
	public static bool key6selected;
	public GameObject BeachScroll;
	public static bool BeachScrollselected;
	public GameObject key7;
	public static bool key7selected;
	public GameObject key8;
	public static bool key8selected;
	public GameObject key9;
	public static bool key9selected;
	public GameObject PickLock2;
	public static bool PickLock2selected;
	public GameObject PickLock3;
	public static bool PickLock3selected;
	public static bool awlpresent;
	public GameObject gemstone;
	/// <summary>
	/// Size of the gemstone stack, which shares one slot like the coins but keeps no record of
	/// names. It is zeroed in Start, raised per pickup and lowered per drop.
	/// </summary>
	public static int gemstonecounter;
	public GameObject inventoryfullpopup;
	/// <summary>
	/// Look targets handed to Cutscenes by Update. Indexes 0 to 6 are used, and some targets serve
	/// more than one trigger.
	/// </summary>
	public GameObject[] cutsceneobjects;
	/// <summary>
	/// Mirror of inventorypopup.activeSelf, refreshed at the start of every Update for other code
	/// to read. Within one frame it can lag behind a popup opened or closed after that point.
	/// </summary>
	public static bool invpop;
	/// <summary>
	/// Update asks stv, and bbe below, to turn off the matching camera before starting a cutscene.
	/// </summary>
	public SwitchTelescopeView stv;
	public GameObject invarr;
	public BackButtonExt bbe;
	/// <summary>
	/// Loop counter shared by every loop in the class. UpdateCoinInventory reuses it, which
	/// AddToInventory tolerates only because its slot loop breaks right after that call.
	/// </summary>
	private int i = 0;
	/// <summary>
	/// itemexists is raised by InventoryItemClicked for a filled slot and routes Drop to that slot,
	/// and AddToInventory adds nothing while it is set. blanktile marks a click on an empty slot,
	/// and inventoryfull holds TestInventory's last result.
	/// </summary>
	private bool itemexists = false,blanktile,inventoryfull;
	/// <summary>
	/// Slot to act on. It is set by the SetIndex handlers (0 to 7) or by the Use methods when they
	/// find an item, and read by InventoryItemClicked and Drop.
	/// </summary>
	private int index = 0;
	/// <summary>
	/// Maps a sprite name to a world object, used by UseItem to hide the object it consumes. Start
	/// registers "locket" only.
	/// </summary>
	private Dictionary<string, GameObject> itemDic = new Dictionary<string, GameObject>();
	
	/// <summary>
	/// Static fields keep their values across scene loads in Unity, so Start resets the shared
	/// ones: no offered object, no pending prompt, 14 empty coin-name entries and no gemstones.
	/// coincounter is left alone because its value lives in ProfileManager.
	/// </summary>
	void Start ()
	{
		objname = string.Empty;
		openpopup = false;
		// Fourteen entries, one per coin name AddToInventory knows, so holding every coin still
		// fits.
		coins = new string[14];
		for (int j = 0; j < coins.Length; j++) {
			coins[j] = string.Empty;
		}
		gemstonecounter = 0;

		//register items
		itemDic["locket"] = locket;
	}

	/// <summary>
	/// Each frame mirrors the popup state into invpop, opens the pickup prompt when openpopup asks
	/// for it, and checks the cutscene triggers.
	/// </summary>
	void Update ()
	{
		if (inventorypopup.activeSelf) {
			invpop = true;	
		} else {
			invpop = false;
		}
		if (openpopup == true && inventorypopup.activeSelf == false) {
			inventorypopup.SetActive (true);
			// Every preview is hidden first so at most one shows, and an objname matching no
			// branch opens the popup with no preview. All coins share panel 0, key1 and key2 share
			// 7, key_chest3d and key5 share 9, and both gemstone spellings use 13.
			foreach (GameObject obj in inventoryobjects) {
				obj.SetActive (false);
			}
			if(objname == "coin"){
				inventoryobjects[0].SetActive(true);
			}
			else if(objname == "coin2"){
				inventoryobjects[0].SetActive(true);
			}
			else if(objname == "coin3"){
				inventoryobjects[0].SetActive(true);
			}
			else if(objname == "coin4"){
				inventoryobjects[0].SetActive(true);
			}
			else if(objname == "coin5"){
				inventoryobjects[0].SetActive(true);
			}
			else if(objname == "coin6"){
				inventoryobjects[0].SetActive(true);
			}
			else if(objname == "coin7"){
				inventoryobjects[0].SetActive(true);
			}
			else if(objname == "Letter"){
				inventoryobjects[1].SetActive(true);
			}
			else if(objname == "Magnifying"){
				inventoryobjects[14].SetActive(true);
			}
			else if(objname == "Arrow1"){
				inventoryobjects[2].SetActive(true);
			}
			else if(objname == "Book"){
				inventoryobjects[3].SetActive(true);
			}
			else if(objname == "scroll"){
				inventoryobjects[4].SetActive(true);
			}
			else if(objname == "AWL"){
				inventoryobjects[5].SetActive(true);
			}
			else if(objname == "compass"){
				inventoryobjects[6].SetActive(true);
			}
			else if(objname == "key1"){
				inventoryobjects[7].SetActive(true);
			}
			else if(objname == "key2"){
				inventoryobjects[7].SetActive(true);
			}
			else if(objname == "Axe"){
				inventoryobjects[8].SetActive(true);
			}
			else if(objname == "key_chest3d"){
				inventoryobjects[9].SetActive(true);
			}
			else if(objname == "key_chestll"){
				inventoryobjects[10].SetActive(true);
			}
			else if(objname == "locket"){
				inventoryobjects[11].SetActive(true);
			}
			else if(objname == "letter2"){
				inventoryobjects[12].SetActive(true);
			}
			else if (objname == "sheckle") {
				inventoryobjects[15].SetActive(true);
			}
			else if (objname == "sealtemplar") {
				inventoryobjects[16].SetActive(true);
			}
			else if (objname == "TwoParts") {
				inventoryobjects[17].SetActive(true);
			}
			else if (objname == "coin8") {
				inventoryobjects[0].SetActive(true);
			}
			else if(objname == "coin9"){
				inventoryobjects[0].SetActive(true);
			}
			else if(objname == "coin10"){
				inventoryobjects[0].SetActive(true);
			}
			else if(objname == "coin11"){
				inventoryobjects[0].SetActive(true);
			}
			else if(objname == "key5"){
				inventoryobjects[9].SetActive(true);
			}
			else if(objname == "Sword"){
				inventoryobjects[18].SetActive(true);
			}
			else if(objname == "coin12"){
				inventoryobjects[0].SetActive(true);
			}
			else if(objname == "beacharrow"){
				inventoryobjects[19].SetActive(true);
			}
			else if(objname == "key6"){
				inventoryobjects[20].SetActive(true);
			}
			else if(objname == "coin13"){
				inventoryobjects[0].SetActive(true);
			}
			else if(objname == "coin14"){
				inventoryobjects[0].SetActive(true);
			}
			else if(objname == "BeachScroll"){
				inventoryobjects[21].SetActive(true);
			}
			else if (objname == "key7") {
				inventoryobjects[22].SetActive(true);
			}
			else if(objname == "key8"){
				inventoryobjects[23].SetActive(true);
			}
			else if(objname == "key9"){
				inventoryobjects[24].SetActive(true);
			}
			else if (objname == "PickLock2") {
				inventoryobjects[25].SetActive(true);
			}
			else if (objname == "PickLock3") {
				inventoryobjects[26].SetActive(true);
			}
			else if (objname == "gemstone" || objname == "gemstone(Clone)")
			{
				inventoryobjects[13].SetActive(true);
			}

			// keep is set both ways on every prompt, because InventoryItemClicked shows keep for
			// each filled slot and its last state would otherwise carry over.
			if(objname == "Letter" || objname == "letter2" || objname == "scroll" || objname == "BeachScroll")
			{
				keep.SetActive(false);
			}
			else
			{
				keep.SetActive(true);
			}
			// drop may still be hidden from an earlier InventoryItemClicked on a coin or key in
			// first-person view.
			if (!drop.activeSelf) {
				drop.SetActive(true);
			}
			openpopup = false;
			// The selection controls stay hidden during a pickup prompt, whatever the last slot
			// click showed.
			use.SetActive (false);
			useawl.SetActive (false);
			usemg.SetActive (false);
			useaxe.SetActive (false);
			useSword.SetActive (false);
			invarr.SetActive(false);
		}

		//CHEST OPEN 3D CUTSCENE
		if (coinselected && letterselected) {
			// Either of the two chest camera flags starts the same cutscene on cutsceneobjects[0].
			// The two blocks differ only in which camera stv turns off.
			if(FirstPersonView.chestcam)
			{
				stv.DisableChestCam();
				Cutscenes.cutscenetime = 5f;
				Cutscenes.lookobject = cutsceneobjects[0].gameObject;
				Cutscenes.settime = true;
				Cutscenes.cutscene = true;
				coinselected = false;
				letterselected = false;
			}
			if(FirstPersonView.chestroamcam)
			{
				stv.DisableChestRoamCam();
				Cutscenes.cutscenetime = 5f;
				Cutscenes.lookobject = cutsceneobjects[0].gameObject;
				Cutscenes.settime = true;
				Cutscenes.cutscene = true;
				coinselected = false;
				letterselected = false;
			}
		}
		//book cutscene
		if (bookselected) {
			// There is no camera test here. The flag just clears FirstPersonView.bookcam, and the
			// scroll block below does the same with scrollcam; neither block starts a cutscene.
			bookselected = false;
			FirstPersonView.bookcam = false;
		}
		//scroll cutscene
		if (scrollselected) {
			scrollselected = false;
			FirstPersonView.scrollcam = false;
		}
		//chest lock cutscene
		if (coin2selected && screwdriverselected && FirstPersonView.lockchestcam) {
			stv.DisableLockChestCam();
			coin2selected = false;
			screwdriverselected = false;
			Cutscenes.cutscenetime = 6f;
			Cutscenes.lookobject = cutsceneobjects[2].gameObject;
			Cutscenes.settime = true;
			Cutscenes.cutscene = true;
		}
		//chest2 cutscene
		if (coin3selected && compassselected) {
			if(FirstPersonView.chest2cam)
			{
				stv.DisableChest2Cam();
				coin3selected = false;
				compassselected = false;
				Cutscenes.cutscenetime = 8f;
				Cutscenes.lookobject = cutsceneobjects[4].gameObject;
				Cutscenes.settime = true;
				Cutscenes.cutscene = true;
			}
			if(FirstPersonView.chest2roamcam)
			{
				stv.DisableChest2RoamCam();
				coin3selected = false;
				compassselected = false;
				Cutscenes.cutscenetime = 8f;
				Cutscenes.lookobject = cutsceneobjects[4].gameObject;
				Cutscenes.settime = true;
				Cutscenes.cutscene = true;
			}
		}
		//IQ box cutscene
		if (coin4selected && coin13selected && FirstPersonView.iqboxcam) {
			stv.DisableIQBoxCam();
			coin4selected = false;
			coin13selected = false;
			Cutscenes.cutscenetime = 4f;
			Cutscenes.lookobject = cutsceneobjects[1].gameObject;
			Cutscenes.settime = true;
			Cutscenes.cutscene = true;
		}
		//jarpot cutscene
		if (coin5selected && coin6selected && mglassselected && FirstPersonView.jarpotcam) {
			stv.DisableJarPotCam();
			mglassselected = false;
			coin5selected = false;
			coin6selected = false;
			Cutscenes.cutscenetime = 6f;
			Cutscenes.lookobject = cutsceneobjects[3].gameObject;
			Cutscenes.settime = true;
			Cutscenes.cutscene = true;
		}
		//tiltbox resetting 
		if (key3selected && FirstPersonView.tiltboxcam) {
			stv.DisableTiltBoxCam();
			key3selected = false;
			Cutscenes.cutscenetime = 5f;
			Cutscenes.lookobject = cutsceneobjects[5].gameObject;
			Cutscenes.settime = true;
			Cutscenes.cutscene = true;
		}
		//oddevenbox resetting 
		if (key4selected && FirstPersonView.oddevenboxcam) {
			stv.DisableOddEvenBoxCam();
			key4selected = false;
			Cutscenes.cutscenetime = 5f;
			Cutscenes.lookobject = cutsceneobjects[5].gameObject;
			Cutscenes.settime = true;
			Cutscenes.cutscene = true;
		}
		//chestll resetting 
		if (locketselected && sealtemplarselected && FirstPersonView.chestllcam) {
			stv.DisableChestllCam();
			locketselected = false;
			sealtemplarselected = false;
			Cutscenes.cutscenetime = 5f;
			Cutscenes.lookobject = cutsceneobjects[6].gameObject;
			Cutscenes.settime = true;
			Cutscenes.cutscene = true;
		}
		// This test reads FirstPersonExterior rather than FirstPersonView, and no camera is turned
		// off before this cutscene.
		if (sheckleselected && FirstPersonExterior.skullbox) {
			sheckleselected = false;
			Cutscenes.cutscene = true;
			Cutscenes.cutscenetime = 5f;
			Cutscenes.settime = true;
			Cutscenes.lookobject = cutsceneobjects[0].gameObject;
		}
		// This is the largest combination: four coin flags and key5 together with poisonWell. The
		// camera is shut through bbe instead of stv.
		if (coin8selected && coin9selected && coin10selected && coin11selected && key5selected && FirstPersonExterior.poisonWell) {
			bbe.ShutPosionWellCam();
			coin8selected = false;
			coin9selected = false;
			coin10selected = false;
			coin11selected = false;
			key5selected = false;
			Cutscenes.cutscene = true;
			Cutscenes.cutscenetime = 5f;
			Cutscenes.settime = true;
			Cutscenes.lookobject = cutsceneobjects[1].gameObject;
		}
	}
	//Add item to inventory
	public void AddToInventory ()
	{
		// With a slot selected, nothing is added and the selection is just cleared. Otherwise
		// TestInventory checks for room first. When it finds none it has already shown the full
		// popup and run Drop, so the add step is skipped.
		if (!itemexists) {
			Debug.Log("TestInventory");
			if (TestInventory()) {
				Debug.Log("Inventory Not full ");
				// Scans slots from 0 and stops at the first one that can take the item, so items
				// fill from the left. Coins go into an empty slot or one already showing a coin,
				// while other items skip slot 0 through the continue below.
				for (i = 0; i < inventoryitems.Length; i++) {
					spritescript = inventoryitems [i].GetComponent<UISprite> ();
					if (objname == "coin" || objname == "coin2" || objname == "coin3" || objname == "coin4" || objname == "coin5" || objname == "coin6" || objname == "coin7" || objname == "coin8"|| objname == "coin9"|| objname == "coin10"|| objname == "coin11" || objname == "coin12" || objname=="coin13" || objname == "coin14") {
						// Coins stack in one slot: it shows the newest coin's sprite, coincounter
						// counts them and coins records each sprite. Example: with slot 0 empty,
						// picking coin2 then coin5 sets slot 0 to "Coin2" and then "Coin5".
						// coincounter goes from 0 to 2, and coins begins "Coin2", "Coin5".
						if (spritescript.spriteName == "Button" || spritescript.spriteName == "CoinIcon" || spritescript.spriteName == "Coin2" || spritescript.spriteName == "Coin3" || spritescript.spriteName == "Coin4" || spritescript.spriteName == "Coin5" || spritescript.spriteName == "Coin6" || spritescript.spriteName == "Coin7" || spritescript.spriteName == "Coin8" || spritescript.spriteName == "Coin9" || spritescript.spriteName == "Coin10" || spritescript.spriteName == "Coin11" || spritescript.spriteName == "Coin12" || spritescript.spriteName == "coin13" || spritescript.spriteName == "coin14") {
							if (objname == "coin") {
								coinname = "CoinIcon";
								spritescript.spriteName = "CoinIcon";
								coin.SetActive (false);
							} else if (objname == "coin2") {
								coinname = "Coin2";
								spritescript.spriteName = "Coin2";
								coin2.SetActive (false);
							} else if (objname == "coin3") {
								coinname = "Coin3";
								spritescript.spriteName = "Coin3";
								coin3.SetActive (false);
							} else if (objname == "coin4") {
								coinname = "Coin4";
								spritescript.spriteName = "Coin4";
								coin4.SetActive (false);
							} else if (objname == "coin5") {
								coinname = "Coin5";
								spritescript.spriteName = "Coin5";
								coin5.SetActive (false);
							} else if (objname == "coin6") {
								coinname = "Coin6";
								spritescript.spriteName = "Coin6";
								coin6.SetActive (false);
						} else if (objname == "coin7") {
								coinname = "Coin7";
								spritescript.spriteName = "Coin7";
								coin7.SetActive (false);
							} else if (objname == "coin8") {
								coinname = "Coin8";
								spritescript.spriteName = "Coin8";
								coin8.SetActive (false);
							} else if (objname == "coin9") {
								coinname = "Coin9";
								spritescript.spriteName = "Coin9";
								coin9.SetActive (false);
							}  else if (objname == "coin10") {
								coinname = "Coin10";
								spritescript.spriteName = "Coin10";
								coin10.SetActive (false);
							} else if (objname == "coin11") {
								coinname = "Coin11";
								spritescript.spriteName = "Coin11";
								coin11.SetActive (false);
							} else if (objname == "coin12") {
								coinname = "Coin12";
								spritescript.spriteName = "Coin12";
								coin12.SetActive (false);
							} else if (objname == "coin13") {
									coinname = "coin13";
									spritescript.spriteName = "coin13";
									coin13.SetActive (false);
								} else if (objname == "coin14") {
									coinname = "coin14";
									spritescript.spriteName = "coin14";
									coin14.SetActive (false);
								}
								// Counting and recording happen once per pickup, after the sprite
								// is set. The break stops the scan, so one pickup changes one
								// slot.
								coincounter++;
								UpdateCoinInventory ();
								break;
						}
					} else if (i == 0)
						continue;

					// Non-coin items reach this point only for slots after 0. A coin whose slot
					// here holds another item also falls through but matches nothing below.
					// Gemstones stack without a name record: the slot keeps the "gemstone" sprite
					// and gemstonecounter counts them.
					if (objname == "gemstone" || objname == "gemstone(Clone)")
					{
						if(spritescript.spriteName == "Button" || spritescript.spriteName == "gemstone")
						{
							spritescript.spriteName = "gemstone";
							gemstone.SetActive(false);
							gemstonecounter++;
							break;
						}
					}
					else
					{
						// Other items need an empty slot, and the sprite name is not always
						// objname. "AWL" becomes "awl" and hides screwdriver, "Arrow1" becomes
						// "arrow 1", "Magnifying" becomes "mglass", "key1" becomes "key",
						// "key_chest3d" becomes "key3" and "key_chestll" becomes "key4". Drop,
						// InventoryItemClicked and the Use methods test these sprite names, so
						// both sides must change together.
						if (spritescript.spriteName == "Button")
						{
							if (objname == "AWL")
							{
								spritescript.spriteName = "awl";
								screwdriver.SetActive (false);
							}
							else if (objname == "PickLock2")
							{
								spritescript.spriteName = "PickLock2";
								PickLock2.SetActive (false);
							}
							else if (objname == "PickLock3")
							{
								spritescript.spriteName = "PickLock3";
								PickLock3.SetActive (false);
							}
							else if(objname == "Letter")
							{
								spritescript.spriteName = "Letter";
								letter.SetActive(false);
							}
							else if(objname == "Arrow1")
							{
								spritescript.spriteName = "arrow 1";
								arrow.SetActive(false);
							}
							else if(objname == "Book")
							{
								spritescript.spriteName = "book";
								book.SetActive (false);
							}
							else if(objname == "scroll")
							{
								spritescript.spriteName = "scroll";
								scroll.SetActive(false);
							}

							else if(objname == "compass")
							{
								spritescript.spriteName = "compass";
								compass.SetActive(false);
							}
							else if(objname=="key1")
							{
								Debug.Log("add key1 to the Inventory "+i);
								spritescript.spriteName = "key";
								key1.SetActive(false);
							}
							else if(objname=="key2")
							{
								spritescript.spriteName = "key2";
								key2.SetActive(false);
							}
							else if(objname=="Axe")
							{
								spritescript.spriteName = "axe";
								axe.SetActive(false);
							}
							else if(objname=="key_chest3d")
							{
								spritescript.spriteName = "key3";
								key3.SetActive(false);
							}
							else if (objname == "key_chestll") {
								spritescript.spriteName = "key4";
								key4.SetActive(false);
							}
							else if (objname == "locket") {
								spritescript.spriteName = "locket";
								locket.SetActive(false);
							}
							else if (objname == "letter2") {
								spritescript.spriteName = "letter2";
								letter2.SetActive(false);
							}
							else if (objname == "Magnifying") {
								spritescript.spriteName = "mglass";
								mglass.SetActive(false);
							}
							else if (objname == "sheckle") {
								spritescript.spriteName = "sheckle";
								sheckle.SetActive(false);
							}
							else if (objname == "sealtemplar") {
								spritescript.spriteName = "sealtemplar";
								sealtemplar.SetActive(false);
							}
							else if (objname == "TwoParts") {
								spritescript.spriteName = "twoparts";
								twoparts.SetActive(false);
							}
							else if (objname == "key5") {
								spritescript.spriteName = "key5";
								key5.SetActive(false);
							} else if (objname == "Sword") {
								spritescript.spriteName = "sword";
								sword.SetActive(false);
							}
							else if (objname == "beacharrow") {
								spritescript.spriteName = "beacharrow";
								beacharrow.SetActive(false);
							}
							else if (objname == "key6") {
								spritescript.spriteName = "key6";
								key6.SetActive(false);
							}
							else if (objname == "BeachScroll") {
								spritescript.spriteName = "BeachScroll";
								BeachScroll.SetActive(false);
							}
							else if (objname == "key7") {
								spritescript.spriteName = "key7";
								key7.SetActive(false);
							}
							else if (objname == "key8") {
								spritescript.spriteName = "key8";
								key8.SetActive(false);
							}
							else if (objname == "key9") {
								spritescript.spriteName = "key9";
								key9.SetActive(false);
							}
							// The break sits outside the name tests, so an objname with no branch
							// here stops at the first empty slot and leaves it empty.
							break;
						}
					}
				}
			}
		}
		else
		{
			itemexists = false;
		}
		// These steps run after either branch: close the popup, restore invarr when the inventory
		// panel is hidden, hide all previews and notify the listener with true.
		inventorypopup.SetActive (false);
		if (!inventory.activeSelf) {
			invarr.SetActive(true);
		}
		foreach (GameObject objs in inventoryobjects) {
			objs.SetActive (false);
		}

		if (item_keep_delegate != null) {
			item_keep_delegate(true);
		}
	}

	//Local function to Drop Item from Inventory
	public void Drop ()
	{
		// Whatever path Drop takes, InventoryObjectScript.scrollbool ends up false.
		if(InventoryObjectScript.scrollbool)
		{
			InventoryObjectScript.scrollbool = false;
			Debug.Log(".....Scroll......."+"****"+InventoryObjectScript.scrollbool);
		}
		// With a slot selected, the item in slot index goes back into the world. It is unparented
		// where needed, moved to the player, made non-kinematic, pushed with a small force and
		// reactivated. Coin branches also lower coincounter, and tools hide their first-person
		// copy.
		if (itemexists) {
			if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "CoinIcon") {
				coin.transform.parent = null;
				coin.transform.position = player.transform.position;
				coin.rigidbody.isKinematic = false;
				coin.rigidbody.AddForce (1, 0, 1);
				coin.SetActive (true);
				coincounter--;
			} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin2") {
				coin2.transform.parent = null;
				coin2.transform.position = player.transform.position;
				coin2.rigidbody.isKinematic = false;
				coin2.rigidbody.AddForce (1, 0, 1);
				coin2.SetActive (true);
				coincounter--;
			} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin3") {
				coin3.transform.parent = null;
				coin3.transform.position = player.transform.position;
				coin3.rigidbody.isKinematic = false;
				coin3.rigidbody.AddForce (1, 0, 1);
				coin3.SetActive (true);
				coincounter--;
			} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin4") {
				coin4.transform.parent = null;
				coin4.transform.position = player.transform.position;
				coin4.rigidbody.isKinematic = false;
				coin4.rigidbody.AddForce (1, 0, 1);
				coin4.SetActive (true);
				coincounter--;
			} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin5") {
				coin5.transform.parent = null;
				coin5.transform.position = player.transform.position;
				coin5.rigidbody.isKinematic = false;
				coin5.rigidbody.AddForce (1, 0, 1);
				coin5.SetActive (true);
				coincounter--;
			} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin6") {
				coin6.transform.parent = null;
				coin6.transform.position = player.transform.position;
				coin6.rigidbody.isKinematic = false;
				coin6.rigidbody.AddForce (1, 0, 1);
				coin6.SetActive (true);
				coincounter--;
			} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin7") {
				coin7.transform.parent = null;
				coin7.transform.position = player.transform.position;
				coin7.rigidbody.isKinematic = false;
				coin7.rigidbody.AddForce (1, 0, 1);
				coin7.SetActive (true);
				coincounter--;
			} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "key") {
				key1.transform.parent = null;
				key1.transform.position = player.transform.position;
				key1.rigidbody.isKinematic = false;
				key1.rigidbody.AddForce (1, 0, 1);
				key1.SetActive (true);
			} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "key2") {
				key2.transform.parent = null;
				key2.transform.position = player.transform.position;
				key2.rigidbody.isKinematic = false;
				key2.rigidbody.AddForce (1, 0, 1);
				key2.SetActive (true);
			} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "key3") {
				key3.transform.position = player.transform.position;
				key3.rigidbody.isKinematic = false;
				key3.rigidbody.AddForce (1, 0, 1);
				key3.SetActive (true);
			} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "key4") {
				key4.transform.position = player.transform.position;
				key4.rigidbody.isKinematic = false;
				key4.rigidbody.AddForce (1, 0, 1);
				key4.SetActive (true);
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "compass") {
					// The compass hides both of its copies, fpcompass and lavacompass, before
					// going back to the world.
					fpcompass.SetActive (false);
					lavacompass.SetActive (false);
					compass.transform.position = player.transform.position;
					compass.rigidbody.isKinematic = false;
					compass.rigidbody.AddForce (1, 0, 1);
					compass.SetActive (true);
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "awl") {
					fpawl.SetActive (false);
					screwdriver.transform.parent = null;
					screwdriver.transform.position = player.transform.position;
					screwdriver.rigidbody.isKinematic = false;
					screwdriver.rigidbody.AddForce (1, 0, 1);
					screwdriver.SetActive (true);
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "PickLock2") {
					// PickLock2 and PickLock3 hide fpawl, the same first-person copy the awl uses.
					fpawl.SetActive (false);
				PickLock2.transform.parent = null;
				PickLock2.transform.position = player.transform.position;
					PickLock2.rigidbody.isKinematic = false;
					PickLock2.rigidbody.AddForce (1, 0, 1);
					PickLock2.SetActive (true);
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "PickLock3") {
					fpawl.SetActive (false);
				PickLock3.transform.parent = null;
				PickLock3.transform.position = player.transform.position;
					PickLock3.rigidbody.isKinematic = false;
					PickLock3.rigidbody.AddForce (1, 0, 1);
					PickLock3.SetActive (true);
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "Letter") {
					letter.transform.parent = null;
					letter.transform.position = player.transform.position;
					letter.rigidbody.isKinematic = false;
					letter.rigidbody.AddForce (1, 0, 1);
					letter.SetActive (true);
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "letter2") {
					letter2.transform.position = player.transform.position;
					letter2.rigidbody.isKinematic = false;
					letter2.rigidbody.AddForce (1, 0, 1);
					letter2.SetActive (true);
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "book") {
					book.transform.position = player.transform.position;
					book.rigidbody.isKinematic = false;
					book.rigidbody.AddForce (1, 0, 1);
					book.SetActive (true);
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "scroll") {
					scroll.transform.position = player.transform.position;
					scroll.rigidbody.isKinematic = false;
					scroll.rigidbody.AddForce (1, 0, 1);
					scroll.SetActive (true);
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "axe") {
					fpaxe.SetActive (false);
					axe.transform.position = player.transform.position;
					axe.rigidbody.isKinematic = false;
					axe.rigidbody.AddForce (1, 0, 1);
					axe.SetActive (true);
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "mglass") {
					mglass.transform.position = player.transform.position;
					mglass.rigidbody.isKinematic = false;
					mglass.rigidbody.AddForce (1, 0, 1);
					mglass.SetActive (true);
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "locket") {
					locket.transform.position = player.transform.position;
					locket.rigidbody.isKinematic = false;
					locket.rigidbody.AddForce (1, 0, 1);
					locket.SetActive (true);
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "gemstone") {
					// Gemstones are stacked, so a drop cannot reuse one object. It spawns a copy
					// of the current gemstone and points the field at the copy. The copy is
					// renamed "gemstone" to drop the "(Clone)" suffix, and gemstonecounter is
					// lowered.
					AudioInventoryObj.dmondcollect = true;
					gemstone = Instantiate (gemstone) as GameObject;
					gemstone.name = "gemstone";
					gemstone.transform.position = player.transform.position;
					gemstone.rigidbody.isKinematic = false;
					gemstone.rigidbody.AddForce (1, 0, 1);
					gemstone.SetActive (true);
					gemstonecounter--;
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "arrow 1") {
					// The arrow is placed, not thrown: it takes arrowgroundpos's position and
					// rotation and gets no physics.
					arrow.transform.position = arrowgroundpos.transform.position;
					arrow.transform.rotation = arrowgroundpos.transform.rotation;
					arrow.SetActive (true);
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "sheckle") {
					sheckle.transform.parent = null;
					sheckle.transform.position = player.transform.position;
					sheckle.rigidbody.isKinematic = false;
					// sheckle gets a push of (2,0,2) and twoparts (3,0,3), while every other
					// thrown item gets (1,0,1).
					sheckle.rigidbody.AddForce (2, 0, 2);
					sheckle.SetActive (true);
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "sealtemplar") {
					sealtemplar.transform.parent = null;
					sealtemplar.transform.position = player.transform.position;
					sealtemplar.rigidbody.isKinematic = false;
					sealtemplar.rigidbody.AddForce (1, 0, 1);
					sealtemplar.SetActive (true);
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "twoparts") {
					twoparts.transform.parent = null;
					twoparts.transform.position = player.transform.position;
					twoparts.rigidbody.isKinematic = false;
					twoparts.rigidbody.AddForce (3, 0, 3);
					twoparts.SetActive (true);
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin8") {
					coin8.transform.parent = null;
					coin8.transform.position = player.transform.position;
					coin8.rigidbody.isKinematic = false;
					coin8.rigidbody.AddForce (1, 0, 1);
					coin8.SetActive (true);
					coincounter--;
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin9") {
					coin9.transform.parent = null;
					coin9.transform.position = player.transform.position;
					coin9.rigidbody.isKinematic = false;
					coin9.rigidbody.AddForce (1, 0, 1);
					coin9.SetActive (true);
					coincounter--;
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin10") {
					coin10.transform.parent = null;
					coin10.transform.position = player.transform.position;
					coin10.rigidbody.isKinematic = false;
					coin10.rigidbody.AddForce (1, 0, 1);
					coin10.SetActive (true);
					coincounter--;
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin11") {
					coin11.transform.parent = null;
					coin11.transform.position = player.transform.position;
					coin11.rigidbody.isKinematic = false;
					coin11.rigidbody.AddForce (1, 0, 1);
					coin11.SetActive (true);
					coincounter--;
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "key5") {
					key5.transform.parent = null;
					key5.transform.position = player.transform.position;
					key5.rigidbody.isKinematic = false;
					key5.rigidbody.AddForce (1, 0, 1);
					key5.SetActive (true);
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "sword") {
					fpSword.SetActive (false);
					sword.transform.parent = null;
					sword.transform.position = player.transform.position;
					sword.rigidbody.isKinematic = false;
					sword.rigidbody.AddForce (1, 0, 1);
					sword.SetActive (true);
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin12") {
					coin12.transform.parent = null;
					coin12.transform.position = player.transform.position;
					coin12.rigidbody.isKinematic = false;
					coin12.rigidbody.AddForce (1, 0, 1);
					coin12.SetActive (true);
					coincounter--;
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "beacharrow") {
					beacharrow.transform.parent = null;
					beacharrow.transform.position = player.transform.position;
					beacharrow.rigidbody.isKinematic = false;
					beacharrow.rigidbody.AddForce (1, 0, 1);
					beacharrow.SetActive (true);
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "key6") {
					key6.transform.parent = null;
					key6.transform.position = player.transform.position;
					key6.rigidbody.isKinematic = false;
					key6.rigidbody.AddForce (1, 0, 1);
					key6.SetActive (true);
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "coin13") {
					coin13.transform.parent = null;
					coin13.transform.position = player.transform.position;
					coin13.rigidbody.isKinematic = false;
					coin13.rigidbody.AddForce (1, 0, 1);
					coin13.SetActive (true);
					coincounter--;
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "coin14") {
					coin14.transform.parent = null;
					coin14.transform.position = player.transform.position;
					coin14.rigidbody.isKinematic = false;
					coin14.rigidbody.AddForce (1, 0, 1);
					coin14.SetActive (true);
					coincounter--;
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "BeachScroll") {
					BeachScroll.transform.parent = null;
					BeachScroll.transform.position = player.transform.position;
					BeachScroll.rigidbody.isKinematic = false;
					BeachScroll.rigidbody.AddForce (1, 0, 1);
					BeachScroll.SetActive (true);
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "key7") {
					key7.transform.parent = null;
					key7.transform.position = player.transform.position;
					key7.rigidbody.isKinematic = false;
					key7.rigidbody.AddForce (1, 0, 1);
					key7.SetActive (true);
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "key8") {
					key8.transform.parent = null;
					key8.transform.position = player.transform.position;
					key8.rigidbody.isKinematic = false;
					key8.rigidbody.AddForce (1, 0, 1);
					key8.SetActive (true);
				} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "key9") {
					key9.transform.parent = null;
					key9.transform.position = player.transform.position;
					key9.rigidbody.isKinematic = false;
					key9.rigidbody.AddForce (1, 0, 1);
					key9.SetActive (true);
				}

			// A coin slot survives a drop while coins remain: the last filled coins entry is
			// emptied and the slot shows the entry before it. Example: coins holds "Coin2",
			// "Coin5" and coincounter is 2. Dropping runs the Coin5 branch, coincounter becomes 1,
			// coins[1] is emptied and the slot shows "Coin2". Dropping the last coin leaves
			// coincounter at 0 here, so the slot falls through to the shift below.
			bool coinrestored = false;
			if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "CoinIcon" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin2" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin3" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin4" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin5" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin6" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin7" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin8" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin9" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin10" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin11" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin12" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "coin13" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "coin14") {
				if (coincounter > 0) {
					for (i = coins.Length-1; i >= 0; i--) {
						if (coins [i] != string.Empty) {
							coins [i] = string.Empty;
							if (i > 0) inventoryitems [index].GetComponent<UISprite> ().spriteName = coins [i - 1];
							break;
						}
					}
					coinrestored = true;
				}
			}
			if (!coinrestored)
			{
			// A gemstone slot is kept while gemstonecounter is still above 0 after the decrement
			// above. For example, two gemstones become one and the slot stays.
			if(inventoryitems [index].GetComponent<UISprite> ().spriteName == "gemstone" && gemstonecounter > 0)
			{
				inventoryitems [index].GetComponent<UISprite> ().spriteName = "gemstone";
			}
			else
			{
			// The slot is removed by moving every later slot down one and emptying the last. With
			// 8 slots and index 2, slots 3 to 7 move into 2 to 6 and slot 7 becomes "Button".
			for (i = index; i < inventoryitems.Length-1; i++) {
				spritescript = inventoryitems [i].GetComponent<UISprite> ();
				spritescript.spriteName = inventoryitems [i + 1].GetComponent<UISprite> ().spriteName;
			}
			inventoryitems [inventoryitems.Length - 1].GetComponent<UISprite> ().spriteName = "Button";
			}
			}
			// The selection ends with the drop.
			itemexists = false;

		}
		else if (objname == "coin") {
			// Without a selected slot, the object named by objname is reactivated where it already
			// is, with no move or push. TestInventory reaches this path when the inventory is
			// full, so the offered object returns to the scene.
			coin.SetActive (true);
		} else if (objname == "Letter") {
			letter.SetActive (true);
		} else if (objname == "Arrow1") {
			arrow.SetActive (true);
		} else if (objname == "scroll") {
			scroll.SetActive (true);
		}else if (objname == "coin2") {
			coin2.SetActive (true);
		} else if (objname == "coin3") {
			coin3.SetActive (true);
		} else if (objname == "coin4") {
			coin4.SetActive (true);
		}else if (objname == "coin5") {
			coin5.SetActive (true);
		}else if (objname == "coin6") {
			coin6.SetActive (true);
		}else if (objname == "coin7") {
			coin7.SetActive (true);
		}else if (objname == "gemstone" || objname == "gemstone(Clone)") {
			gemstone.SetActive (true);
		} else if (objname == "AWL") {
			screwdriver.SetActive (true);
		} else if (objname == "PickLock2") {
			PickLock2.SetActive (true);
		} else if (objname == "PickLock3") {
			PickLock3.SetActive (true);
		} else if (objname == "compass") {
			compass.SetActive (true);
		} else if (objname == "key1") {
			key1.SetActive (true);
		} else if (objname == "key2") {
			key2.SetActive (true);
		} else if (objname == "key_chest3d") {
			key3.SetActive (true);
		} else if (objname == "key_chestll") {
			key4.SetActive (true);
		} else if (objname == "Axe") {
			axe.SetActive (true);
		} else if (objname == "Magnifying") {
			mglass.SetActive (true);
		} else if (objname == "locket") {
			locket.SetActive (true);
		} else if (objname == "letter2") {
			letter2.SetActive (true);
		} else if (objname == "sheckle") {
			sheckle.SetActive (true);
		} else if (objname == "sealtemplar") {
			sealtemplar.SetActive (true);
		} else if (objname == "TwoParts") {
			twoparts.SetActive (true);
		} else if (objname == "coin8") {
			coin8.SetActive (true);
		} else if (objname == "coin9"){
			coin9.SetActive (true);
		} else if (objname == "coin10") {
			coin10.SetActive (true);
		} else if (objname == "coin11") {
			coin11.SetActive (true);
		} else if (objname == "key5") {
			key5.SetActive (true);
		} else if (objname == "Sword") {
			sword.SetActive (true);
		} else if (objname == "coin12") {
			coin12.SetActive (true);
		} else if (objname == "beacharrow") {
			beacharrow.SetActive (true);
		} else if (objname == "key6") {
			key6.SetActive (true);
		} else if (objname == "coin13") {
			coin13.SetActive (true);
		} else if (objname == "coin14") {
			coin14.SetActive (true);
		} else if (objname == "BeachScroll") {
			BeachScroll.SetActive (true);
		} else if (objname == "key7") {
			key7.SetActive (true);
		}else if (objname == "key8") {
			key8.SetActive (true);
		} else if (objname == "key9") {
			key9.SetActive (true);
		}
		// These are the same closing steps as in AddToInventory, but the listener is told false.
		inventorypopup.SetActive (false);
		if (!inventory.activeSelf) {
			invarr.SetActive(true);
		}
		foreach (GameObject objs in inventoryobjects) {
			objs.SetActive (false);
		}
		if (item_keep_delegate != null) {
			item_keep_delegate(false);
		}
	}

	//To refer corresponding item index in inventory
	
	public void SetIndex0 ()
	{
		// InventoryItemClicked reads index, so the slot's SetIndex handler has to run before it.
		// Handlers exist for slots 0 to 7.
		index = 0;
	}

	public void SetIndex1 ()
	{
		index = 1;
	}

	public void SetIndex2 ()
	{
		index = 2;
	}

	public void SetIndex3 ()
	{
		index = 3;
	}

	public void SetIndex4 ()
	{
		index = 4;
	}

	public void SetIndex5 ()
	{
		index = 5;
	}

	public void SetIndex6 ()
	{
		index = 6;
	}
	public void SetIndex7 ()
	{
		index = 7;
	}

	//local function to be invoked on selecting Item in inventory
	public void InventoryItemClicked ()
	{
		// Selects the slot at index and shows the popup for it. An empty slot ("Button") counts as
		// blank: the popup is closed and the selection dropped instead.
		blanktile = false;
		foreach (GameObject objs in inventoryobjects) {
			objs.SetActive (false);
		}
		// Raised before the tests. The blank branch below lowers it again, so only a filled slot
		// stays selected.
		itemexists = true;
		if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "Button") {
			blanktile = true;
		} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "CoinIcon") {
			// Every coin sprite shows panel 0, one panel for the whole stack. The panels match
			// those the pickup prompt in Update uses, chosen here by sprite name instead of
			// objname: "key" and "key2" share 7, and "key3" and "key5" share 9.
			inventoryobjects [0].SetActive (true);
		} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin2") {
			inventoryobjects [0].SetActive (true);
		} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin3") {
			inventoryobjects [0].SetActive (true);
		} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin4") {
			inventoryobjects [0].SetActive (true);
		} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin5") {
			inventoryobjects [0].SetActive (true);
		}else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin6") {
			inventoryobjects [0].SetActive (true);
		}else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin7") {
			inventoryobjects [0].SetActive (true);
		} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "Letter") {
			inventoryobjects [1].SetActive (true);
		} 
		else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "arrow 1") {
			inventoryobjects [2].SetActive (true);
		}
		else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "book") {
			inventoryobjects [3].SetActive (true);
		}
		else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "scroll") {
			inventoryobjects [4].SetActive (true);
		}
		else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "awl") {
			inventoryobjects [5].SetActive (true);
		} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "compass") {
			inventoryobjects [6].SetActive (true);
		}	else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "key") {
			inventoryobjects [7].SetActive (true);
		}else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "key2") {
			inventoryobjects [7].SetActive (true);
		}else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "key3") {
			inventoryobjects [9].SetActive (true);
		}else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "key4") {
			inventoryobjects [10].SetActive (true);
		}else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "axe") {
			inventoryobjects [8].SetActive (true);
		}else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "mglass") {
			inventoryobjects [14].SetActive (true);
		}else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "locket") {
			inventoryobjects [11].SetActive (true);
		}else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "letter2") {
			inventoryobjects [12].SetActive (true);
		}else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "gemstone") {
			inventoryobjects [13].SetActive (true);
		}  else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "sheckle") {
			inventoryobjects [15].SetActive (true);
		} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "sealtemplar") {
			inventoryobjects [16].SetActive (true);
		}else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "twoparts") {
			inventoryobjects [17].SetActive (true);
		} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin8") {
			inventoryobjects [0].SetActive (true);
		} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin9") {
			inventoryobjects [0].SetActive (true);
		} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin10") {
			inventoryobjects [0].SetActive (true);
		} else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin11") {
			inventoryobjects [0].SetActive (true);
		}else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "key5") {
			inventoryobjects [9].SetActive (true);
		}else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "sword") {
			inventoryobjects [18].SetActive (true);
		}else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin12") {
			inventoryobjects [0].SetActive (true);
		}else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "beacharrow") {
			inventoryobjects [19].SetActive (true);
		}else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "key6") {
			inventoryobjects [20].SetActive (true);
		}else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "coin13") {
			inventoryobjects [0].SetActive (true);
		}else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "coin14") {
			inventoryobjects [0].SetActive (true);
		}else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "BeachScroll") {
			inventoryobjects [21].SetActive (true);
		}else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "key7") {
			inventoryobjects [22].SetActive (true);
		}else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "key8") {
			inventoryobjects [23].SetActive (true);
		}else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "key9") {
			inventoryobjects [24].SetActive (true);
		}else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "PickLock2") {
			inventoryobjects [25].SetActive (true);
		}else if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "PickLock3") {
			inventoryobjects [26].SetActive (true);
		}
		// A filled slot opens the popup with keep shown, whatever the last pickup prompt left.
		if (!blanktile) {
			inventorypopup.SetActive (true);
			if (!keep.activeSelf) {
				keep.SetActive (true);
			}
		} else {
			if (inventorypopup.activeSelf) {
				inventorypopup.SetActive (false);
			}
			itemexists = false;
		}	
		
		// Each use button appears only for its own item and only when its first-person copy is
		// hidden. compass needs neither fpcompass nor lavacompass active, awl, axe and sword also
		// need fpcam active, and mglass needs only fpcam. The buttons are reset on every click, so
		// one left over from an earlier slot is hidden.
		if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "compass" && !fpcompass.activeSelf && !lavacompass.activeSelf){
			use.SetActive (true);
		} else {
			use.SetActive (false);
		}
		if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "awl" && fpcam.activeSelf && !fpawl.activeSelf) {
			useawl.SetActive (true);
		} else {
			useawl.SetActive (false);
		}
		if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "mglass" && fpcam.activeSelf) {
			usemg.SetActive (true);
		} else {
			usemg.SetActive (false);
		}
		if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "axe" && fpcam.activeSelf && !fpaxe.activeSelf) {
			useaxe.SetActive (true);
		} else {
			useaxe.SetActive (false);
		}
		if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "sword" && fpcam.activeSelf && !fpSword.activeSelf) {
			useSword.SetActive (true);
		} else {
			useSword.SetActive (false);
		}
		
		//Set drop true or false
		if (inventoryitems [index].GetComponent<UISprite> ().spriteName == "CoinIcon" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin2" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin3" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin4" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin5" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin6" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin7" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin8" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin9" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin10" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin11" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "Coin12" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "key" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "key2" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "key3" || inventoryitems [index].GetComponent<UISprite>().spriteName == "key4" || inventoryitems [index].GetComponent<UISprite>().spriteName == "key5" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "coin13" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "key7" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "key8" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "key9" || inventoryitems [index].GetComponent<UISprite> ().spriteName == "coin14"){
			// For the coin and key sprites in the list above, the drop button is hidden while
			// fpcam is active. Every other item, and any item outside first-person view, can be
			// dropped.
			if (fpcam.activeSelf) {
				drop.SetActive (false);
			} else {
				drop.SetActive (true);
			}
		} else {
			drop.SetActive (true);
		}
		// invarr stays hidden while a slot is being inspected, and comes back when a close path
		// runs with the inventory panel hidden.
		invarr.SetActive(false);
	}

	//Test compass presence in inventory
	public void TestCompassPresence ()
	{
		// The result goes to a public static flag instead of a return value, so callers read
		// compasspresent after calling this. It is true if any slot shows "compass".
		compasspresent = false;
		foreach (GameObject objs in inventoryitems) {
			if (objs.GetComponent<UISprite> ().spriteName == "compass") {
				compasspresent = true;
				break;
			}
		}	
	}

	//Test key presence in inventory
	public void TestKeyPresence ()
	{
		// True if any slot shows one of the nine key sprites.
		keypresent = false;
		foreach (GameObject objs in inventoryitems) {
			if (objs.GetComponent<UISprite> ().spriteName == "key" || objs.GetComponent<UISprite> ().spriteName == "key2" || objs.GetComponent<UISprite> ().spriteName == "key3" || objs.GetComponent<UISprite>().spriteName == "key4" || objs.GetComponent<UISprite>().spriteName == "key5" || objs.GetComponent<UISprite>().spriteName == "key6" || objs.GetComponent<UISprite>().spriteName == "key7" || objs.GetComponent<UISprite>().spriteName == "key8" || objs.GetComponent<UISprite>().spriteName == "key9") {
				keypresent = true;
				break;
			}
		}	
	}

	/// <summary>
	/// Exact sprite-name match over all slots, so pass a sprite name such as "mglass", not an
	/// objname such as "Magnifying".
	/// </summary>
	public bool CheckExistItem(string item_name)
	{
		bool isexist = false;
		
		foreach (GameObject objs in inventoryitems) {
			if (objs.GetComponent<UISprite> ().spriteName == item_name) {
				isexist = true;
				break;
			}
		}
		return isexist;
	}

	/// <summary>
	/// Consumes one item by sprite name. It finds the first matching slot, records it in index,
	/// hides the world object registered for that name in itemDic, and removes the slot with the
	/// usual shift.
	/// </summary>
	public void UseItem(string item_name)
	{
		for (i = 0; i < inventoryitems.Length; i++) {
			if(inventoryitems[i].GetComponent<UISprite>().spriteName == item_name) {
				index = i;
				// A null registered entry is not hidden; debug builds log the name instead.
				if( itemDic[item_name] != null)
				{
					itemDic[item_name].SetActive(false);
				}else if(Debug.isDebugBuild)
				{
					Debug.Log(item_name+" can not find in the itemDic");
				}
				break;
			}
		}
		
		// The shift starts at index, so slots before the consumed one keep their places.
		for (i = index; i < inventoryitems.Length-1; i++) {
			spritescript = inventoryitems [i].GetComponent<UISprite> ();
			spritescript.spriteName = inventoryitems [i + 1].GetComponent<UISprite> ().spriteName;
		}
		inventoryitems [inventoryitems.Length - 1].GetComponent<UISprite> ().spriteName = "Button";
		itemexists = false;
		if (!inventory.activeSelf) {
			invarr.SetActive(true);
		}
	}
	
	//Test sheckle presence in inventory
	public void TestShecklePresence ()
	{
		// True if any slot shows "sheckle".
		shecklepresent = false;
		foreach (GameObject objs in inventoryitems) {
			if (objs.GetComponent<UISprite> ().spriteName == "sheckle") {
				shecklepresent = true;
				break;
			}
		}
	}
	
	//local function invoked on using sheckle in inventory
	public void UseSheckle ()
	{
		
		// Same removal as UseItem, fixed to "sheckle" and hiding the sheckle object itself.
		for (i = 0; i < inventoryitems.Length; i++) {
			if (inventoryitems [i].GetComponent<UISprite> ().spriteName == "sheckle") {
				index = i;
				sheckle.SetActive (false);
				break;
			}
		}
		
		for (i = index; i < inventoryitems.Length-1; i++) {
			spritescript = inventoryitems [i].GetComponent<UISprite> ();
			spritescript.spriteName = inventoryitems [i + 1].GetComponent<UISprite> ().spriteName;
		}
		inventoryitems [inventoryitems.Length - 1].GetComponent<UISprite> ().spriteName = "Button";
		itemexists = false;
		if (!inventory.activeSelf) {
			invarr.SetActive(true);
		}
	}

	//local function invoked on using Key in inventory
	public void UseKey ()
	{
		// Consumes the key in the leftmost key slot, whichever key it is. With key7 in slot 1 and
		// key in slot 3, key7 is used and hidden. The matching world object is hidden and the slot
		// removed by the shift.
		for (i = 0; i < inventoryitems.Length; i++) {
			if (inventoryitems [i].GetComponent<UISprite> ().spriteName == "key") {
				index = i;
				key1.SetActive (false);
				break;
			}
			if (inventoryitems [i].GetComponent<UISprite> ().spriteName == "key2") {
				index = i;
				key2.SetActive (false);
				break;
			}
			if (inventoryitems [i].GetComponent<UISprite> ().spriteName == "key3") {
				index = i;
				key3.SetActive (false);
				break;
			}
			if (inventoryitems [i].GetComponent<UISprite>().spriteName == "key4") {
				index = i;
				key4.SetActive (false);
				break;
			}
			if (inventoryitems [i].GetComponent<UISprite>().spriteName == "key5") {
				index = i;
				key5.SetActive (false);
				break;
			}
			if (inventoryitems [i].GetComponent<UISprite>().spriteName == "key6") {
				index = i;
				key6.SetActive (false);
				break;
			}
			if (inventoryitems [i].GetComponent<UISprite>().spriteName == "key7") {
				index = i;
				key7.SetActive (false);
				break;
			}
			if (inventoryitems [i].GetComponent<UISprite>().spriteName == "key8") {
				index = i;
				key8.SetActive (false);
				break;
			}
			if (inventoryitems [i].GetComponent<UISprite>().spriteName == "key9") {
				index = i;
				key9.SetActive (false);
				break;
			}
		}
		for (i = index; i < inventoryitems.Length-1; i++) {
			spritescript = inventoryitems [i].GetComponent<UISprite> ();
			spritescript.spriteName = inventoryitems [i + 1].GetComponent<UISprite> ().spriteName;
		}
		inventoryitems [inventoryitems.Length - 1].GetComponent<UISprite> ().spriteName = "Button";
		itemexists = false;
		if (!inventory.activeSelf) {
			invarr.SetActive(true);
		}
	}

	//Test awl presence in inventory
	public void TestAwlPresence ()
	{
		// awl, PickLock2 and PickLock3 all count as an awl here.
		awlpresent = false;
		foreach (GameObject objs in inventoryitems) {
			if (objs.GetComponent<UISprite> ().spriteName == "awl") {
				awlpresent = true;
				break;
			}
			else if (objs.GetComponent<UISprite> ().spriteName == "PickLock2") {
				awlpresent = true;
				break;
			} else if (objs.GetComponent<UISprite> ().spriteName == "PickLock3") {
				awlpresent = true;
				break;
			} 
		}
	}
	
	//local function invoked on using awl in inventory
	public void UseAwlUnlock ()
	{
		
		// Removes the leftmost of those three and hides fpawl, the first-person copy they share,
		// rather than the world object.
		for (i = 0; i < inventoryitems.Length; i++) {
			if (inventoryitems [i].GetComponent<UISprite> ().spriteName == "awl") {
				index = i;
				fpawl.SetActive (false);
				break;
			}
			else if (inventoryitems [i].GetComponent<UISprite> ().spriteName == "PickLock2") {
				index = i;
				fpawl.SetActive (false);
				break;
			} else if (inventoryitems [i].GetComponent<UISprite> ().spriteName == "PickLock3") {
				index = i;
				fpawl.SetActive (false);
				break;
			} 
		}
		
		for (i = index; i < inventoryitems.Length-1; i++) {
			spritescript = inventoryitems [i].GetComponent<UISprite> ();
			spritescript.spriteName = inventoryitems [i + 1].GetComponent<UISprite> ().spriteName;
		}
		inventoryitems [inventoryitems.Length - 1].GetComponent<UISprite> ().spriteName = "Button";
		itemexists = false;
		if (!inventory.activeSelf) {
			invarr.SetActive(true);
		}
	}
	
	
	//Test coin presence in inventory
	public void TestCoinPresence ()
	{	
		
		// Based on the stored coincounter, not on the slot sprites.
		if (coincounter>0) {
			coinpresent = true;
		} else {
			coinpresent = false;
		}
	}
	
	//Local function invoked to decrement coin from inventory
	//If coin count becomes zero, then update its position in inventory
	public void UseCoin ()
	{
		// The count never goes below zero. When it reaches zero, the coin slot 0 is removed by
		// shifting slots 1 and up into 0 and up, as Drop does with the last coin.
		if( coincounter >0 )
		{
			coincounter--;
		}
		if (coincounter == 0) {
			for (i = 0; i < inventoryitems.Length-1; i++) {
				spritescript = inventoryitems [i].GetComponent<UISprite> ();
				spritescript.spriteName = inventoryitems [i + 1].GetComponent<UISprite> ().spriteName;
			}
			inventoryitems [inventoryitems.Length - 1].GetComponent<UISprite> ().spriteName = "Button";
		}
		// Consuming a coin also ends any slot selection.
		itemexists = false;
		if (!inventory.activeSelf) {
			invarr.SetActive(true);
		}
	}

	
	//Update coin Inventory
	private void UpdateCoinInventory ()
	{
		// Writes coinname into the first empty entry. When all 14 are filled, the name is not
		// recorded.
		for (i = 0; i < coins.Length; i++) {
			if( coins[i]== string.Empty )
			{
				coins[i]=coinname;
				break;
			}
		}
	}
	
	//Test inventory free space before adding item
	//If inventory is full, drop the latest item and return false
	private bool TestInventory ()
	{
		// The inventory is full only if no slot after the coin slot 0 is empty, and, for a coin
		// pickup, no slot is empty or holds coins, or for a gemstone, no slot holds that stack.
		inventoryfull = true;
		// Slot 0 is skipped by reference, so an empty coin slot does not count as room for other
		// items.
		foreach (GameObject objs in inventoryitems) {
			if (objs != inventoryitems [0] && objs.GetComponent<UISprite> ().spriteName == "Button") {
				inventoryfull = false;
				break;
			}
		}
		if (inventoryfull) {
			if (objname == "coin" || objname == "coin2" || objname == "coin3" || objname == "coin4" || objname == "coin5" || objname == "coin6" || objname == "coin7" || objname == "coin8" || objname == "coin9" || objname == "coin10" || objname == "coin11" || objname == "coin12" || objname == "coin13" || objname == "coin14") {
				foreach (GameObject objs in inventoryitems) {
					if (objs.GetComponent<UISprite>().spriteName == "Button" || objs.GetComponent<UISprite>().spriteName == "CoinIcon" || objs.GetComponent<UISprite>().spriteName == "Coin2" || objs.GetComponent<UISprite>().spriteName == "Coin3" || objs.GetComponent<UISprite>().spriteName == "Coin4" || objs.GetComponent<UISprite>().spriteName == "Coin5" || objs.GetComponent<UISprite>().spriteName == "Coin6" || objs.GetComponent<UISprite>().spriteName == "Coin7" || objs.GetComponent<UISprite>().spriteName == "Coin8" || objs.GetComponent<UISprite>().spriteName == "Coin9" || objs.GetComponent<UISprite>().spriteName == "Coin10" || objs.GetComponent<UISprite>().spriteName == "Coin11" || objs.GetComponent<UISprite>().spriteName == "Coin12" || objs.GetComponent<UISprite>().spriteName == "coin13" || objs.GetComponent<UISprite>().spriteName == "coin14") {
						inventoryfull = false;
						break;
					}
				}
			} else if (objname == "gemstone" || objname == "gemstone(Clone)") {
				foreach (GameObject objs in inventoryitems) {
					if (objs.GetComponent<UISprite> ().spriteName == "gemstone") {
						inventoryfull = false;
						break;
					}
				}
			}
		}	
		// When there is no room, the full popup is shown and Drop runs with no slot selected,
		// putting the offered object back. Then false tells AddToInventory to skip the add.
		if (inventoryfull) {
			if (!inventoryfullpopup.activeSelf) {
				inventoryfullpopup.SetActive (true);
			}
			Drop ();
			return false;
		}
		return true;
	}

	//Local function invoked on using compass in inventory
	public void UseCompass ()
	{
		// lavasequence takes precedence over first-person view. With neither, no compass copy is
		// shown, but the popup still closes and the selection ends.
		if(FirstPersonView.lavasequence){
			lavacompass.SetActive(true);
			fpcompass.SetActive (false);
		}else if (fpcam.activeSelf) {
			lavacompass.SetActive(false);
			fpcompass.SetActive (true);
		}
		inventorypopup.SetActive (false);
		inventoryobjects [6].SetActive (false);
		use.SetActive (false);
		itemexists = false;
		if (!inventory.activeSelf) {
			invarr.SetActive(true);
		}
	}

	//Local function invoked on using awl in inventory
	public void UseAwl ()
	{
		// Equips the awl by showing fpawl. The item stays in its slot, unlike UseAwlUnlock, which
		// removes it.
		fpawl.SetActive (true);
		inventorypopup.SetActive (false);
		inventoryobjects [5].SetActive (false);
		useawl.SetActive (false);
		itemexists = false;
		if (!inventory.activeSelf) {
			invarr.SetActive(true);
		}
	}

	public void UseAxe ()
	{
		// Same as UseAwl for the axe: fpaxe is shown, panel 8 is hidden, and the item stays in its
		// slot.
		fpaxe.SetActive (true);
		inventorypopup.SetActive (false);
		inventoryobjects [8].SetActive (false);
		useaxe.SetActive (false);
		itemexists = false;
		if (!inventory.activeSelf) {
			invarr.SetActive(true);
		}
	} 

	public void UseSword ()
	{
		// Same as UseAwl for the sword, using fpSword and panel 18.
		fpSword.SetActive (true);
		inventorypopup.SetActive (false);
		inventoryobjects [18].SetActive (false);
		useSword.SetActive (false);
		itemexists = false;
		if (!inventory.activeSelf) {
			invarr.SetActive(true);
		}
	}

	//Local function invoked to Close inventory popup
	public void CloseInventoryPopup ()
	{
		// Closes without adding or dropping: hides every preview, ends the selection and hides the
		// popup. Unlike the other close paths, it does not bring back invarr.
		foreach (GameObject objs in inventoryobjects) {
			if (objs.activeSelf) {
				objs.SetActive (false);
			}
		}
		if (itemexists) {
			itemexists = false;
		}
		inventorypopup.SetActive (false);
	}
}
