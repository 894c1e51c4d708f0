/*
 * Checks the global dialog, notification and waiting panels, the menu's confirm panel, and a scene
 * message popup wired by hand. A YESNO dialog runs its first callback on Yes, and hiding an OK
 * dialog runs its second one. A notification is gone after about three seconds. The popup runs its
 * OK callback once per message, and a callback may open the next message.
 */
using UnityEngine;
using Xunit;

public class J08_DialogsTest : MenuTest
{
	[Fact]
	public void DialogAnswersAndMessagesShow()
	{
		LoadMenu();
		// Its internal helpers are reached by message, as from a script of another assembly.
		var global = Singleton<GlobalController>.Instance;
		string answer = "";
		// answer records callback calls in order, so the final "yesno" means the first dialog's
		// yes and then the second dialog's no.
		global.ShowDialog("Sure?", DialogPanelController.DLG_TYPE.YESNO, () => answer += "yes", () => answer += "no");
		Assert.True(global.IsShowDialog());
		Assert.Equal("Sure?", GameObject.Find("DialogPanel/Panel/MessageLabel").GetComponent<UILabel>().text);
		Click(GameObject.Find("DialogPanel/Panel/YesButton"));
		Assert.False(global.IsShowDialog());
		Assert.True(GameObject.Find("SoundManager/ButtonClick").GetComponent<AudioSource>().isPlaying);
		global.ShowDialog("Again?", DialogPanelController.DLG_TYPE.OK, () => answer += "ok", () => answer += "no");
		Assert.Null(GameObject.Find("DialogPanel/Panel/NoButton"));
		Assert.Equal(Text("Menu.Ok"), GameObject.Find("DialogPanel/Panel/YesButton").GetComponent<UILabel>().text);
		// Hiding the OK dialog without a click runs its second callback, which appends "no".
		global.SendMessage("HideDialog");
		Assert.Equal("yesno", answer);

		global.SendMessage("ShowNotification", "Saved");
		Assert.Equal("Saved", GameObject.Find("NotificationPanel/Notification/Label").GetComponent<UILabel>().text);
		// The run goes a little past three seconds, after which the notification object no longer
		// exists.
		EngineHost.Run(3.2f);
		Assert.Null(GameObject.Find("NotificationPanel/Notification"));
		global.SendMessage("ShowWaitingPanel", "Wait");
		Assert.Equal("Wait", GameObject.Find("WaitingPanel/Waiting/Label").GetComponent<UILabel>().text);
		global.SendMessage("HideWaitingPanel");
		Assert.Null(GameObject.Find("WaitingPanel/Waiting"));

		menu.ShowConfirmPanel(() => answer = "confirmed", "Quit?");
		Assert.Equal("Quit?", Hud("ConfirmPanel/TitleLabel").GetComponent<UILabel>().text);
		Click(Hud("ConfirmPanel/YesButton"));
		Assert.Equal("confirmed", answer);
		// No answers the confirm panel and must leave the start panel showing.
		Click(Hud("ConfirmPanel/NoButton"));
		Assert.True(menu.StartPanelObject.gameObject.activeSelf);
	}

	[Fact]
	public void SceneMessagePopupCallsBackOnItsButton()
	{
		var root = new GameObject("UI Root");
		// Components added to an inactive object are not woken until it is activated, so the
		// manager and popup start with all their fields already set.
		root.SetActive(false);
		var popup = Scenes.Child<MessagePopupScript>(root, "MessagePopup");
		popup.message_parent_ok = new GameObject("Ok");
		popup.message_label_ok = Scenes.Child<UILabel>(popup.message_parent_ok, "Label");
		popup.message_parent_yesno = new GameObject("YesNo");
		popup.message_label_yesno = Scenes.Child<UILabel>(popup.message_parent_yesno, "Label");
		root.AddComponent<GameSceneUIManager>().messagePopup = popup;
		root.SetActive(true);

		string answer = "";
		GameSceneUIManager.GetInstance().ShowMessage("Found a key", () => answer += "ok");
		Assert.Equal("Found a key", popup.message_label_ok.text);
		popup.OnClickOK();
		// The second OK comes with no message showing and must not run the callback again; answer
		// holds "ok" only once.
		popup.OnClickOK();
		GameSceneUIManager.GetInstance().ShowMessageYesNo("Keep it?", yes => answer += yes);
		popup.ClickNo();
		// ClickNo passes false to the yes/no callback, which appends it as "False".
		Assert.Equal("okFalse", answer);
		Assert.False(popup.message_parent_yesno.activeSelf);

		// an OK callback that opens the next message leaves that message up with its own callback
		GameSceneUIManager.GetInstance().ShowMessage("Found a key", () => GameSceneUIManager.GetInstance().ShowMessage("Try the door", () => answer += "next"));
		popup.OnClickOK();
		Assert.True(popup.message_parent_ok.activeSelf);
		Assert.Equal("Try the door", popup.message_label_ok.text);
		popup.OnClickOK();
		Assert.Equal("okFalsenext", answer);
	}
}
