// The main menu scene's objects, as its scene file would hold them: the HUD root with
// MainMenuUIController and its five panels, the tagged dialog, notification, waiting and sound
// objects, and the NGUI widgets the scripts look up or are given in the Inspector. Each root is
// built inactive and switched on once its fields are set, as a scene loads.
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Child supplies the button, and its onClick gets an NGUI EventDelegate naming the handler on
	/// target. The handler is matched by its string name, so renaming that method breaks the wiring
	/// without a compile error.
	/// </summary>
	public static UIButton Button(GameObject parent, string name, MonoBehaviour target, string method)
	{
		var button = Child<UIButton>(parent, name);
		button.onClick.Add(new EventDelegate(target, method));
		return button;
	}

	/// <summary>
	/// T is added beside the UIPanel that Child supplies. Callers reach the panel itself through
	/// GetComponent&lt;UIPanel&gt;() on the returned component, as MainMenuScene does for each menu
	/// panel.
	/// </summary>
	static T Panel<T>(GameObject parent, string name) where T : Component
	{
		var panel = Child<UIPanel>(parent, name);
		return panel.gameObject.AddComponent<T>();
	}

	/// <summary>
	/// The clip is loaded from Resources under the same name as the child object. Renaming one
	/// means renaming the other.
	/// </summary>
	static AudioSource Audio(GameObject parent, string name)
	{
		var source = Child<AudioSource>(parent, name);
		source.clip = Resources.Load<AudioClip>(name);
		return source;
	}

	/// <summary>
	/// Each root starts inactive, so the components added to it wake only after their fields are
	/// set. MainMenuScene activates them all at its end.
	/// </summary>
	static GameObject Root(string name, string tag)
	{
		var go = Tagged(name, tag);
		go.SetActive(false);
		return go;
	}

	static void MainMenuScene()
	{
		// SoundManager's five sources each get the clip with their own name from Resources.
		var sound = Root("SoundManager", "SoundManager");
		var sm = sound.AddComponent<SoundManager>();
		sm.menuBGAudio = Audio(sound, "MenuBG");
		sm.introAudio = Audio(sound, "IntroBG");
		sm.buttonClickAudio = Audio(sound, "ButtonClick");
		sm.windowShowAudio = Audio(sound, "WindowShow");
		sm.windowCloseAudio = Audio(sound, "WindowClose");

		// The dialog's Yes and No buttons call DialogPanelController's handlers by name, and their
		// labels follow the keys Menu.Yes and Menu.No.
		var dialog = Root("DialogPanel", "DialogPanel");
		var dc = dialog.AddComponent<DialogPanelController>();
		dc.uiPanel = Child<UIPanel>(dialog, "Panel");
		dc.labelLocalization = Child<UILabel>(dc.uiPanel.gameObject, "MessageLabel");
		dc.yesButton = Button(dc.uiPanel.gameObject, "YesButton", dc, "OnClick_YesButton");
		dc.yes_label_localization = Localized(dc.yesButton.gameObject, "Menu.Yes");
		dc.noButton = Button(dc.uiPanel.gameObject, "NoButton", dc, "OnClick_NoButton");
		dc.no_label_localization = Localized(dc.noButton.gameObject, "Menu.No");

		var notification = Root("NotificationPanel", "NotificationPanel");
		var nc = notification.AddComponent<NotificationPanelController>();
		nc.notificationObject = new GameObject("Notification");
		nc.notificationObject.transform.parent = notification.transform;
		nc.notificationLabel = Child<UILabel>(nc.notificationObject, "Label");
		// The child starts hidden; ShowNotification activates it and hides it again after
		// showTime. The tagged root itself stays active.
		nc.notificationObject.SetActive(false);

		var waiting = Root("WaitingPanel", "WaitingPanel");
		var wc = waiting.AddComponent<WaitingPanelController>();
		wc.waitingPanelObject = new GameObject("Waiting");
		wc.waitingPanelObject.transform.parent = waiting.transform;
		wc.messageLabel = Child<UILabel>(wc.waitingPanelObject, "Label");
		// As with the notification, only the child is hidden. HideWaitingPanel deactivates the
		// child and never the tagged root, so the root can still be found by tag.
		wc.waitingPanelObject.SetActive(false);

		// The fader has no tag and so is not built by Root. It is made inactive here so that
		// UIScreenFader's Awake registers it only once fadeCover is set, which lets OpenUIScreen
		// show that cover for fadeTime.
		var fader = new GameObject("UIScreenFader");
		fader.SetActive(false);
		fader.AddComponent<UIScreenFader>().fadeCover = new GameObject("FadeCover");
		fader.GetComponent<UIScreenFader>().fadeCover.transform.parent = fader.transform;

		var hud = Root("HUDRoot", "HUDRoot");
		var menu = hud.AddComponent<MainMenuUIController>();
		menu.WaitingPanelController = wc;
		menu.NormalMessagePanelObject = new GameObject("NormalMessagePanel");
		menu.NormalMessagePanelObject.transform.parent = hud.transform;
		menu.NormalMessagePanelObject.AddComponent<Animator>();
		Child<UILabel>(menu.NormalMessagePanelObject, "MessageLabel");

		var start = Panel<StartPanelController>(hud, "StartPanel");
		menu.StartPanelObject = start.GetComponent<UIPanel>();
		// Each of the start panel's three buttons calls a StartPanelController method named here.
		Button(start.gameObject, "PlayButton", start, "NewGameButtonClicked");
		Button(start.gameObject, "ProfileButton", start, "ProfileButtonCliked");
		Button(start.gameObject, "OptionButton", start, "OptionButtonClicked");

		var profile = Panel<CreateProfilePanelController>(hud, "CreateProfilePanel");
		menu.CreateProfilePanel = profile.GetComponent<UIPanel>();
		GameObject p = profile.gameObject;
		profile.ProfileNameInput = Child<UIInput>(p, "NameInput");
		profile.ProfileNameInput.onSubmit.Add(new EventDelegate(profile, "OnSubmit"));
		profile.google_label = Child<UILabel>(p, "GoogleLabel");
		profile.google_button_sprite = Child<UI2DSprite>(p, "GoogleButton");
		profile.google_connected = new Sprite { name = "google_connected" };
		profile.google_disconnected = new Sprite { name = "google_disconnected" };
		profile.male_toggle = Child<UIToggle>(p, "MaleToggle");
		profile.female_toggle = Child<UIToggle>(p, "FemaleToggle");
		// The two gender toggles share NGUI toggle group 1, so turning one on turns the other off.
		profile.male_toggle.group = profile.female_toggle.group = 1;
		profile.male_toggle.onChange.Add(new EventDelegate(profile, "OnGenderChangedToMale"));
		profile.female_toggle.onChange.Add(new EventDelegate(profile, "OnGenderChangedToFeMale"));
		profile.scareList = Child<UIPopupList>(p, "ScareList");
		profile.scareList.onChange.Add(new EventDelegate(profile, "OnScareChanged"));
		profile.profile_picture = Child<UI2DSprite>(p, "ProfilePicture");
		profile.profile_pics = new[] { new Sprite { name = "female" }, new Sprite { name = "male" } };
		Button(p, "ConfirmButton", profile, "OnConfirm");
		Button(p, "ResetButton", profile, "OnDeleteGoogleList");
		Button(p, "GoogleLoginButton", profile, "OnGoogleLogin");
		Button(p, "BackButton", profile, "BackButton");

		var langs = Panel<LanguageListPanelController>(hud, "OptionPanel");
		menu.OptionPanelObject = langs.GetComponent<UIPanel>();
		langs.LanguageToogleGrid = Child<UIGrid>(langs.gameObject, "Grid");
		// The language toggle template is built inactive and turned into LanguageButtonPrefab. Its
		// group 2 keeps the language toggles exclusive among themselves, apart from the gender
		// pair.
		var toggle = new GameObject("LangToggle");
		toggle.SetActive(false);
		toggle.AddComponent<UIToggle>().group = 2;
		toggle.AddComponent<UIButton>();
		toggle.AddComponent<LangToggleController>();
		Child<UILabel>(toggle, "LangNameLabel");
		langs.LanguageButtonPrefab = EngineHost.MakePrefab(toggle);
		Localized(Child<UILabel>(langs.gameObject, "TitleLabel").gameObject, "Menu.Hint");

		var credit = Panel<CreditPanelController>(hud, "CreditPanel");
		menu.CreditPanelObject = credit.GetComponent<UIPanel>();
		Button(credit.gameObject, "BackButton", credit, "BackButton");

		var confirm = Panel<ConfirmPanelController>(hud, "ConfirmPanel");
		menu.ConfirmPanelObject = confirm.GetComponent<UIPanel>();
		Child<UILabel>(confirm.gameObject, "TitleLabel");
		Button(confirm.gameObject, "YesButton", confirm, "ConfirmYesButton");
		Button(confirm.gameObject, "NoButton", confirm, "ConfirmNoButton");

		// Only now do the roots' components wake, in this order, with every field above already
		// filled in.
		foreach (GameObject root in new[] { sound, dialog, notification, waiting, fader, hud })
			root.SetActive(true);
	}

	// A UILabel whose text follows the language, keyed as in the Inspector.
	static LabelLocalization Localized(GameObject go, string key)
	{
		// A UILabel is added only when the object has none, so a label already on the object is
		// reused.
		if (go.GetComponent<UILabel>() == null)
			go.AddComponent<UILabel>();
		var localization = go.AddComponent<LabelLocalization>();
		// The key is set right after AddComponent, while the object still sits under an inactive
		// root.
		localization._localizationStringKey = key;
		return localization;
	}
}
