/*
 * Offers a revive either by paying coins or from the previous checkpoint. On enable it hides
 * itself if the buy-time popup is showing. It then fills the price and coin-total labels, and
 * hands the coin label to GoogleIABListener's shared instance. A paid revive charges
 * GameSetting.HealingCoin and then raises that price, while too few coins opens the coin shop
 * instead.
 */
using UnityEngine;

public class HealingPopupScript : MonoBehaviour {

    public GameObject buytimepopup;
    public UILabel coin_count_label;
    public DestroyScript destroyer;

    public UILabel coin_available_label;

    void OnEnable()
    {
        if( buytimepopup != null && buytimepopup.activeSelf)
        {
            gameObject.SetActive(false);
        }
        if (coin_count_label != null)
        {
            coin_count_label.text = GameSetting.HealingCoin.ToString();
        }
        if (coin_available_label != null)
        {
            int coincounter = InventoryManager.coincounter;
            GoogleIABListener.SharedInstance().coinCountLabel = coin_available_label;
            // Counts of 1 or less use the singular wording.
            if (coincounter > 1)
            {
                coin_available_label.text = string.Format("You have {0} coins available.",coincounter);
            }
            else
            {
                coin_available_label.text = string.Format("You have {0} coin available.", coincounter);
            }
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void HealContinueWithCoin()
    {
        if (Debug.isDebugBuild)
        {
            Debug.Log("HealContinueWithCoin : GameSetting.HealingCoin : " +GameSetting.HealingCoin+" InventoryManager.coincounter "+InventoryManager.coincounter);
        }
        if (InventoryManager.coincounter >=  GameSetting.HealingCoin)
        {
            // IsStopRelive is cleared before reviving; the shop branch sets it to true instead.
            destroyer.IsStopRelive = false;
            gameObject.SetActive(false);
            // The coins are deducted before the price is raised, so the player pays the current
            // price; for example, a price of 2 is charged and then becomes 3 for the next revive.
            InventoryManager.coincounter -=  GameSetting.HealingCoin;
           
            destroyer.HealContinue();
            FlurryEventManager.Instance.logEvent("Alive_With_Coin_"+GameSetting.HealingCoin, false);

            GameSetting.HealingCoin += 1;

        }
        else
        {
            GameUIController controller = GameUIController.GetInstance();
            if (controller != null)
            {
                controller.ShowCoinShopPanel();
                destroyer.IsStopRelive = true;
                
            }
        }
    }

    public void ContinueFromPreviousCheckpoint()
    {
        destroyer.IsStopRelive = false;
        gameObject.SetActive(false);
        destroyer.ContinueFromPreviousCheckpoint();
        FlurryEventManager.Instance.logEvent("Alive", false);
    }
}
