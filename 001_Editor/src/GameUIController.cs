using UnityEngine;

/// <summary>
/// The in-game counterpart of MainMenuUIController: basic controls, the coin shop and the in-game
/// confirm panel.
/// </summary>
public class GameUIController : MonoBehaviour {

	public GameObject BasicUIObject;
	public CoinShopPanelController CoinShopPanel;
	public GameObject ConfirmPanelObject;

	bool isOpenedBuyHintWindow = false;

	private static GameUIController instance = null;

	void Awake()
	{
		instance = gameObject.GetComponent<GameUIController>();
	}

	/// <summary>
	/// Null when the scene has no GameUIController.
	/// </summary>
	public static GameUIController GetInstance()
	{
		if (instance == null)
			instance = FindObjectOfType<GameUIController>();
		return instance;
	}

	public bool IsOpenedBuyHintWindow()
	{
		return isOpenedBuyHintWindow;
	}

	/// <summary>
	/// Opens the coin shop with the profile's coin count on its label; the purchase listener keeps
	/// the label to update it after a purchase.
	/// </summary>
	public void ShowCoinShopPanel()
	{
		CoinShopPanel.gameObject.SetActive(true);
		if (CoinShopPanel.coinCountLabel != null)
		{
			GoogleIABListener.SharedInstance().coinCountLabel = CoinShopPanel.coinCountLabel;
			GoogleIABListener.SharedInstance().UpdateCoinCountLabel();
		}
	}

	public void GoBack()
	{
		ConfirmPanelObject.SetActive(false);
	}

	/// <summary>
	/// Called by the buy hint dialog: the basic controls hide while it is open.
	/// </summary>
	public void DialogueShowStart()
	{
		isOpenedBuyHintWindow = true;
		EnableBasicUI(false);
	}

	public void DialogueShowEnd()
	{
		isOpenedBuyHintWindow = false;
		EnableBasicUI(true);
	}

	public void EnableBasicUI(bool isEnable)
	{
		if (BasicUIObject != null)
			BasicUIObject.SetActive(isEnable);
	}
}
