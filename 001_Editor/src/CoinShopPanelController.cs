/*
 * Coin shop panel that registers its GameObject with the GoogleIABListener shared instance on
 * Start and deactivates itself on Escape or CloseButton.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class CoinShopPanelController : MonoBehaviour {
	
	private UIGrid grid;
	
	private GameObject shopItemPrefab = null;
	private GameObject shopItemNonConsumePrefab = null;
	
	private UIScrollView scrollView;
	public string item_id;
	
	public ShopItemCoinScript shopItemCoinScript;
    
    public UILabel coinCountLabel;
    
	
	// Use this for initialization
	void Start () {
		GoogleIABListener.SharedInstance().panelCoinShop = base.gameObject;
	}
	
	/// <summary>
	/// Runs on every activation, so LoadPurchaseItem starts again each time the panel is shown.
	/// </summary>
	void OnEnable()
	{
		StartCoroutine(LoadPurchaseItem() );
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape) )
		{
			CloseButton();
		}

	}
	
	/// <summary>
	/// Yields one frame and ends; the null check on shopItemCoinScript leads to no action.
	/// </summary>
	private IEnumerator LoadPurchaseItem()
	{
		if (shopItemCoinScript != null)
		{
		}
		
		yield return null; 
	}
	
	public void CloseButton(){
		base.gameObject.SetActive( false );
	}
}
