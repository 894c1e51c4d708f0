using UnityEngine;
using Xunit;

public class J11_InventoryTest : HostTest
{
	InventoryManager inv; DestroyScript ds; GameObject block;

	void BuildScene()
	{
		PlayScene.Load("Tunnel");
		LoadInterior.levelstart = ""; MegaBookClick.startmegabook = false; MegaBookExt.startmegabook = false;
		FirstPersonView.switchaimcam = FirstPersonView.switchaim2cam = false;
		GameObject fp = PlayScene.Player(); fp.transform.position = new Vector3(5, 0, 0); fp.SetActive(true);
		ds = PlayScene.Destroyer(fp);
		inv = ds.gameObject.AddComponent<InventoryManager>();
		inv.inventorypopup = ds.inventorypopup; inv.inventory = ds.inventory; inv.player = fp;
		inv.invarr = PlayScene.Obj("InvArrow");
		inv.inventoryitems = new GameObject[8];
		for (int i = 0; i < 8; i++) { inv.inventoryitems[i] = PlayScene.Obj("slot" + i, ds.inventory, true); inv.inventoryitems[i].AddComponent<UISprite>().spriteName = "Button"; }
		inv.keep = PlayScene.Obj("Keep", ds.inventorypopup, true); inv.drop = PlayScene.Obj("Drop", ds.inventorypopup, true);
		inv.use = inv.useawl = inv.usemg = inv.useaxe = inv.useSword = PlayScene.Obj("Use", ds.inventorypopup);
		InventoryManager.letterselected = false; inv.fpcam = PlayScene.Obj("fpcam");
		inv.inventoryobjects = new GameObject[27];
		for (int i = 0; i < 27; i++) inv.inventoryobjects[i] = PlayScene.Obj("preview" + i, ds.inventorypopup);
		inv.cutsceneobjects = new[] { PlayScene.Obj("look") };
		inv.inventoryfullpopup = PlayScene.Obj("InventoryFull");
		block = PlayScene.Obj("BlockAll", null, true);
		block.SetActive(false);
		var blocker = block.AddComponent<BlockAllWhenInventoryOpen>(); blocker.inventorypopup = ds.inventorypopup;
		block.AddComponent<BoxCollider>(); block.SetActive(true);
		GameObject cam = PlayScene.Obj("WalkCamera", null, true); cam.tag = "MainCamera"; cam.AddComponent<Camera>();
		cam.transform.position = new Vector3(0, 0, -5);
	}

	GameObject Pickup(string name)
	{
		GameObject item = PlayScene.Obj(name);
		item.transform.position = new Vector3(0, 0, 3);
		item.AddComponent<BoxCollider>(); item.AddComponent<Rigidbody>().isKinematic = true;
		item.AddComponent<InventoryObjectScript>();
		return item;
	}

	[Fact]
	public void TapKeepDropAndUseACoin()
	{
		BuildScene();
		GameObject coin = inv.coin = Pickup("coin");
		coin.SetActive(true); ds.gameObject.SetActive(true); EngineHost.Step();
		Assert.Equal(4, InventoryManager.coincounter);

		// tap → pick-up popup with the coin's preview; other taps blocked while it is up
		EngineHost.Tap(coin);
		Assert.False(coin.activeSelf);
		Assert.True(ds.inventorypopup.activeSelf); Assert.True(inv.inventoryobjects[0].activeSelf);
		Assert.True(block.collider.enabled);
		// keep → the coin's sprite is in the coin slot and counted in the profile
		inv.AddToInventory(); EngineHost.Step();
		Assert.Equal("CoinIcon", inv.inventoryitems[0].GetComponent<UISprite>().spriteName);
		Assert.Equal(5, InventoryManager.coincounter);
		Assert.False(ds.inventorypopup.activeSelf); Assert.False(block.collider.enabled);

		// the inventory opens and closes
		ds.ChangeInventoryArrow(); Assert.True(ds.inventory.activeSelf); Assert.True(DestroyScript.inventorymenuopen);
		// drop from the slot: back in the world at the player; the profile's other coins keep the slot
		inv.SetIndex0(); inv.InventoryItemClicked(); inv.Drop();
		Assert.True(coin.activeSelf); Assert.Equal(5f, coin.transform.position.x);
		Assert.Equal(4, InventoryManager.coincounter);
		Assert.Equal("CoinIcon", inv.inventoryitems[0].GetComponent<UISprite>().spriteName);
		ds.CloseInventory(); Assert.False(ds.inventory.activeSelf);

		// a coin used on its slot (InsertCoin) is consumed and slides in
		GameObject slot = PlayScene.Obj("coinSlot", null, true);
		var insert = slot.AddComponent<InsertCoin>();
		insert.invm = inv; insert.popUp = PlayScene.Obj("ask", null, true);
		insert.coin = PlayScene.Obj("slotCoin"); insert.finalCoinPos = PlayScene.Obj("final", null, true);
		insert.coin.transform.position = new Vector3(0, 0, 1);
		insert.cubeCol = PlayScene.Obj("cube", null, true); insert.cubeCol.AddComponent<BoxCollider>();
		insert.OnYes(); EngineHost.Run(5f);
		Assert.Equal(3, InventoryManager.coincounter);
		Assert.False(insert.cubeCol.collider.enabled);
		Assert.True(insert.playAnim);
	}

	// Slot 0 holds only coins: with it the one empty slot, a key finds the inventory full and goes back
	// to the world; the last coin spent takes the coin slot out and the next item moves up.
	[Fact]
	public void TheCoinSlotIsKeptForCoins()
	{
		BuildScene();
		for (int i = 1; i < 8; i++) inv.inventoryitems[i].GetComponent<UISprite>().spriteName = "axe";
		GameObject key = inv.key7 = Pickup("key7");
		key.SetActive(true); ds.gameObject.SetActive(true); EngineHost.Step();
		EngineHost.Tap(key); Assert.False(key.activeSelf);
		inv.AddToInventory();
		Assert.True(inv.inventoryfullpopup.activeSelf); Assert.True(key.activeSelf);
		Assert.Equal("Button", inv.inventoryitems[0].GetComponent<UISprite>().spriteName);

		inv.inventoryitems[0].GetComponent<UISprite>().spriteName = "CoinIcon";
		inv.inventoryitems[1].GetComponent<UISprite>().spriteName = "key";
		InventoryManager.coincounter = 1;
		inv.UseCoin();
		Assert.Equal(0, InventoryManager.coincounter);
		Assert.Equal("key", inv.inventoryitems[0].GetComponent<UISprite>().spriteName);
		Assert.Equal("Button", inv.inventoryitems[7].GetComponent<UISprite>().spriteName);
	}
}
