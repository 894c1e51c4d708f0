/*
 * Runs two popups, an OK message and a Yes/No question. Each Show method sets the label, adds the
 * caller's delegate to that popup's pending callbacks and shows the popup. The click handlers run
 * those callbacks, clear them and hide the popup.
 */
using UnityEngine;

public class MessagePopupScript : MonoBehaviour {
	public enum Waiting
	{
		wait,
		success,
		fail
	}

	//ok
	public GameObject message_parent_ok;
	public UILabel message_label_ok;
	public delegate void message_callback_del();
	public message_callback_del message_callback_func;

	//yes no
	public GameObject message_parent_yesno;
	public UILabel message_label_yesno;
	public delegate void yesno_callback_del(bool isYes);
	public yesno_callback_del yesno_callback_func;

	public void ShowMessage(string msg, message_callback_del del){
		if (Debug.isDebugBuild) {
			Debug.Log ("ShowMessage " + msg);
		}
		message_label_ok.text = msg;

		// Callbacks pile up. If ShowMessage runs twice before OK is clicked, both delegates run on
		// that one OK click.
		message_callback_func += del;

		message_parent_ok.SetActive (true);

	}

	/// <summary>
	/// Callbacks are cleared and the popup hides before they run, so each is called at
	/// most once.
	/// </summary>
	public void OnClickOK(){
		message_callback_del callbacks = message_callback_func;

		message_parent_ok.SetActive (false);

		message_callback_func = null;

		if(callbacks != null){
			callbacks ();
		}
	}

///////

	public void ShowMessageYesNo(string msg, yesno_callback_del del){
		if (Debug.isDebugBuild) {
			Debug.Log ("ShowMessage " + msg);
		}
		message_label_yesno.text = msg;

		yesno_callback_func += del;

		message_parent_yesno.SetActive (true);
		
	}
	
	/// <summary>
	/// Here callbacks run before the field is cleared and the popup hidden. So a Yes/No popup
	/// opened from inside a callback is cleared and hidden again right after it returns.
	/// </summary>
	public void ClickYes(){
		if(yesno_callback_func != null){
			yesno_callback_func (true);
		}

		yesno_callback_func = null;
		message_parent_yesno.SetActive (false);
	}
	
	public void ClickNo(){
		if(yesno_callback_func != null){
			yesno_callback_func (false);
		}
		yesno_callback_func = null;
		message_parent_yesno.SetActive (false);
	}

}
