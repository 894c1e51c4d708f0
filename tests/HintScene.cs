/*
 * Builds the hint-related scene objects for tests and drives them. Node and Button make named
 * children, and Button wires a UIButton's onClick to a method on a given script. GameUI,
 * HintPanel, Player and Trigger each deactivate their root before adding components and filling
 * their fields and named children, and only then activate it. In Unity, Awake and OnEnable run
 * only on activation, so the scripts see every reference already set. Click and StepUntil advance
 * the engine with EngineHost.Step.
 */
using System;
using System.Threading;
using UnityEngine;

// The in-game hint panel, coin shop and notification panel as a level scene holds them (placeholder
// NGUI widgets, child names the scripts look up), a player with Character_HintController and a hint trigger.
public static class HintScene
{
	public static GameObject Node(string name, GameObject parent)
	{
		var g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		return g;
	}

	static GameObject Button(string name, GameObject parent, MonoBehaviour target, string method)
	{
		var g = Node(name, parent);
		// The EventDelegate holds the target script and the method name as a string, so a click
		// calls that method by name.
		g.AddComponent<UIButton>().onClick.Add(new EventDelegate(target, method));
		return g;
	}

	// NGUI's UICamera sends OnClick to the tapped widget.
	public static void Click(GameObject button) { button.SendMessage("OnClick"); EngineHost.Step(); }

	public static GameUIController GameUI()
	{
		var root = new GameObject("GameUI");
		root.SetActive(false);
		root.transform.position = new Vector3(0, -100, 0);
		var ui = root.AddComponent<GameUIController>();
		ui.BasicUIObject = Node("BasicUI", root);
		ui.ConfirmPanelObject = Node("ConfirmPanel", root);
		var shop = Node("CoinShopPanel", root);
		ui.CoinShopPanel = shop.AddComponent<CoinShopPanelController>();
		ui.CoinShopPanel.coinCountLabel = Scenes.Child<UILabel>(shop, "coin_count");
		var pack = Node("CoinPack20", shop);
		pack.AddComponent<ShopItemCoinScript>().productId = GameConstant.INAPP_PRODUCT_ID_COINPACK_20;
		// The shop starts hidden under the root, so its scripts are not woken when the root is
		// activated, only once something shows the shop.
		shop.SetActive(false);
		var note = Scenes.Tagged("NotificationPanel", "NotificationPanel");
		note.transform.parent = root.transform;
		var n = note.AddComponent<NotificationPanelController>();
		n.notificationObject = Node("Notification", note);
		n.notificationLabel = Scenes.Child<UILabel>(n.notificationObject, "Label");
		// The notification starts hidden in the same way and waits for the controller to show it.
		n.notificationObject.SetActive(false);
		root.SetActive(true);
		return ui;
	}

	public static HintPanelController HintPanel()
	{
		var root = new GameObject("HintPanel");
		root.SetActive(false);
		root.transform.position = new Vector3(0, -100, 0);
		var p = root.AddComponent<HintPanelController>();
		p.HintTitlePanelTrans = Node("HintTitlePanel", root).transform;
		// The label is not kept: it only has to exist under this child name for the panel script
		// to look it up.
		Scenes.Child<UILabel>(p.HintTitlePanelTrans.gameObject, "HintMessageLabel");
		p.HintMarkPanelTrans = Button("HintMarkPanel", root, p, "HintPanelClicked").transform;
		p.HintBackCollider = p.HintMarkPanelTrans.gameObject.AddComponent<BoxCollider>();
		p.HintLockObj = Node("Lock", p.HintMarkPanelTrans.gameObject);
		p.HintUnlockObj = Node("Unlock", p.HintMarkPanelTrans.gameObject);
		p.HintTimerTrans = Node("HintTimer", root).transform;
		Scenes.Child<UILabel>(p.HintTimerTrans.gameObject, "RemainingTimeLabel");
		var buy = Node("BuyHintDialog", root);
		p.BuyHintDialogController = buy.AddComponent<BuyHintWidgetController>();
		var parent = Node("Parent", buy);
		Scenes.Child<UILabel>(parent, "HintTitleLabel");
		Scenes.Child<UILabel>(parent, "coin_count");
		p.Shop_UnlockPanel = Node("Unlock_Panel", parent).transform;
		Scenes.Child<UILabel>(Button("UnlockButton", p.Shop_UnlockPanel.gameObject, p, "UnlockHint"), "BuyPriceLabel");
		p.Shop_HintMessagePanel = Node("HintMessagePanel", parent).transform;
		var title = Node("HintTitlePanel", p.Shop_HintMessagePanel.gameObject);
		title.AddComponent<UIButton>();
		Scenes.Child<UILabel>(title, "HintMessageLabel");
		root.SetActive(true);
		return p;
	}

	public static GameObject Player()
	{
		var player = new GameObject("Player");
		player.SetActive(false);
		player.AddComponent<CharacterController>();
		player.AddComponent<Character_HintController>();
		player.SetActive(true);
		return player;
	}

	public static GameObject Trigger(int puzzleID, Vector3 at)
	{
		var t = Scenes.Tagged("HintTrigger" + puzzleID, "HintTriggerTag");
		t.SetActive(false);
		t.transform.position = at;
		t.AddComponent<BoxCollider>().isTrigger = true;
		// A BoxCollider has a default size of one unit, so this gives a trigger box 4 units on
		// each side, centred on at.
		t.transform.localScale = new Vector3(4, 4, 4);
		t.AddComponent<HintTriggerController>().puzzleID = puzzleID;
		t.SetActive(true);
		return t;
	}

	// The panel counts the wait on the wall clock: step frames until it is done.
	public static bool StepUntil(Func<bool> done, float seconds)
	{
		DateTime end = DateTime.Now.AddSeconds(seconds);
		// Sleeping 20 ms per step lets real time pass between frames. done is checked once more
		// after the loop, so a condition met on the last frame before the deadline still counts.
		while (!done() && DateTime.Now < end) { EngineHost.Step(); Thread.Sleep(20); }
		return done();
	}
}
