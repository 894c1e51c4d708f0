/*
 * Shows a hint-purchase dialog for one step of a puzzle's hint list. It fills the title, price and
 * coin-count labels, which it finds by child path, then activates itself and tells
 * GameUIController that a dialog has started. Closing it, by button or Escape, reverses these
 * steps and resumes the HintManager timer.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyHintWidgetController : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown(KeyCode.Escape) )
		{
			CloseButton();
		}
		
	}

	/// <summary>
	/// step is zero-based: step 0 of a 5-hint list shows as 1/5, followed by two spaces and the
	/// localized puzzle description.
	/// </summary>
	public void ShowDialog(HintMessageInfo hintMessageInfo, int step)
	{
		if( Debug.isDebugBuild ){
			Debug.Log( "ShowDialog" );
		}
		
		
		HintMessage hinttMessage = hintMessageInfo.GetHintMessage( step );
		
		UILabel hintMessageLabel = transform.Find( "Parent/HintTitleLabel" ).GetComponent<UILabel>();
		
		int total = hintMessageInfo.HintList.Count;
		
		string hintMessageString 
		= GameUtil.GetLocalizationStringFromKey( "Menu.Hint") + ": " + ( step + 1 ).ToString() + "/" + total.ToString()
			+ "  "
			+ GameUtil.GetLocalizationStringFromKey( hintMessageInfo.puzzleDescriptionID );	
		
		hintMessageLabel.text = hintMessageString;
		
		UILabel buyPriceLabel = transform.Find( "Parent/Unlock_Panel/UnlockButton/BuyPriceLabel" ).GetComponent<UILabel>();
		buyPriceLabel.text = hinttMessage.GetBuyCoinCost().ToString();
		UILabel coinCountLabel = transform.Find( "Parent/coin_count" ).GetComponent<UILabel>() ;
		if( coinCountLabel != null ){
			int coinCount = InventoryManager.coincounter;
			
			GoogleIABListener.SharedInstance().coinCountLabel = coinCountLabel;
			// Only counts above 1 use the plural wording; 1, 0 and negative counts get the
			// singular.
			if( coinCount > 1 ){
				coinCountLabel.text =string.Format("You have {0} coins available.",coinCount);
			} else {
				coinCountLabel.text = string.Format("You have {0} coin available.",coinCount);
			}
		}

		
		// The widget becomes visible only after every label is filled, and DialogueShowStart here
		// is paired with DialogueShowEnd in CloseButton.
		base.gameObject.SetActive( true );
		GameUIController.GetInstance().DialogueShowStart();
	}
	
	public void CloseButton(){
		base.gameObject.SetActive( false ); 
		GameUIController.GetInstance().DialogueShowEnd();
		
		MonoSingleton<HintManager>.Instance.StartCountTime();
		MonoSingleton<HintManager>.Instance.IsPaused = false;
		
	}
}
