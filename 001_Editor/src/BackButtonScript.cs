/*
 * Shows the back button and adds a callback to its chain; hiding invokes every queued callback
 * once, clears the chain, and deactivates the button object.
 */
using UnityEngine;

public class BackButtonScript : MonoBehaviour {
   public BackButtonCallBack_Del backbuttonCallBack;
	
    public delegate void BackButtonCallBack_Del();
    public void ShowBackButton(BackButtonCallBack_Del del) {
        backbuttonCallBack += del;
        gameObject.SetActive(true);
    }
    public void HideBackButton() {
        if (backbuttonCallBack != null) {
            backbuttonCallBack();
        }
        backbuttonCallBack = null;
        gameObject.SetActive(false);
    }
}
