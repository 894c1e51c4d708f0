using UnityEngine;

/// <summary>
/// A coin pack in the coin shop; a click (NGUI's OnClick) buys its product through the billing
/// listener.
/// </summary>
public class ShopItemCoinScript : MonoBehaviour {

	public string productId = GameConstant.INAPP_PRODUCT_ID_COINPACK_20;

	void OnClick()
	{
		GoogleIABListener.SharedInstance().PurchaseItem(productId);
	}
}
