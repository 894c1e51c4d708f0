using UnityEngine;

/// <summary>
/// The coin shop's billing listener. Google billing is not rebuilt here: its stand-in, inside this
/// class, answers every purchase unpaid, so the coins stay and the failure is shown. Only a test may
/// set StoreAnswersPaidForTests to have it answer paid.
/// </summary>
public class GoogleIABListener : MonoBehaviour {

	/// <summary>
	/// For tests only: the store stand-in answers paid while this is true.
	/// </summary>
	public static bool StoreAnswersPaidForTests = false;

	public UILabel coinCountLabel;
	public GameObject panelCoinShop;

	private static GoogleIABListener instance;

	public static GoogleIABListener SharedInstance()
	{
		if (instance == null)
		{
			instance = FindObjectOfType<GoogleIABListener>();
			if (instance == null)
				instance = new GameObject("GoogleIABListener").AddComponent<GoogleIABListener>();
			DontDestroyOnLoad(instance.gameObject);
		}
		return instance;
	}

	/// <summary>
	/// Buys a coin pack (a GameConstant INAPP_PRODUCT_ID_COINPACK_ id); the result is in
	/// GameSetting.IsWaiting[STR_PURCHASE_WAITING].
	/// </summary>
	public void PurchaseItem(string productId)
	{
		if (Debug.isDebugBuild) Debug.Log("PurchaseItem " + productId);
		GameSetting.IsWaiting[GameConstant.STR_PURCHASE_WAITING] = (int)GameSetting.BUY_WAITING_TYPE.waiting;

		// The store stand-in: unpaid unless a test says otherwise.
		if (StoreAnswersPaidForTests)
			purchaseSucceededEvent(productId);
		else
			purchaseFailedEvent("Purchase failed: the store is not available.");
	}

	void purchaseSucceededEvent(string productId)
	{
		int coins = GetCoinPackCount(productId);
		if (Debug.isDebugBuild) Debug.Log("purchaseSucceededEvent " + productId + " coins " + coins);

		InventoryManager.coincounter += coins;
		UpdateCoinCountLabel();
		GameSetting.IsWaiting[GameConstant.STR_PURCHASE_WAITING] = (int)GameSetting.BUY_WAITING_TYPE.success;
		Singleton<FlurryEventManager>.Instance.logEvent(GameConstant.STR_BUY_COIN + "_" + coins, false);
	}

	void purchaseFailedEvent(string error)
	{
		if (Debug.isDebugBuild) Debug.Log("purchaseFailedEvent " + error);

		GameSetting.IsWaiting[GameConstant.STR_PURCHASE_WAITING] = (int)GameSetting.BUY_WAITING_TYPE.failed;
		Singleton<GlobalController>.Instance.ShowNotification(error);
	}

	static int GetCoinPackCount(string productId)
	{
		if (productId == GameConstant.INAPP_PRODUCT_ID_COINPACK_20)
			return 20;
		if (productId == GameConstant.INAPP_PRODUCT_ID_COINPACK_50)
			return 50;
		if (productId == GameConstant.INAPP_PRODUCT_ID_COINPACK_100)
			return 100;
		return 0;
	}

	/// <summary>
	/// Same wording as the hint and healing popups that hand over their label.
	/// </summary>
	internal void UpdateCoinCountLabel()
	{
		if (coinCountLabel == null)
			return;

		int coinCount = InventoryManager.coincounter;
		if (coinCount > 1)
			coinCountLabel.text = string.Format("You have {0} coins available.", coinCount);
		else
			coinCountLabel.text = string.Format("You have {0} coin available.", coinCount);
	}
}
