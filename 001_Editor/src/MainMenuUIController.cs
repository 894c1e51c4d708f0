/*
 * Runs a main-menu screen as a set of panels where one panel is shown at a time, and keeps a
 * static reference to itself so other scripts can reach it. Awake sets up profile and language
 * data and hides every panel, and Start then turns the start panel on, fades the screen in and
 * starts menu music. GotoMenu and GoBack share CurrentActiveMenuID and MenuIDStack: each forward
 * move can push the panel being left, and GoBack pops it to return. Confirm and profile panels get
 * their callback and text before being opened through GotoMenu.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class MainMenuUIController : MonoBehaviour {
    public enum MenuID
    {
        menu_startpanel,
        menu_createprofilepanel,
        menu_optionpanel,
        menu_creditpanel,
        menu_confirmpanel
    }
    public WaitingPanelController  WaitingPanelController;
    public GameObject NormalMessagePanelObject;

    public UIPanel StartPanelObject;
    public UIPanel CreateProfilePanel;
    public UIPanel OptionPanelObject;
    public UIPanel ConfirmPanelObject;
    public UIPanel CreditPanelObject;

    /// <summary>
    /// Starts as menu_startpanel, the enum's zero value, so the first GotoMenu pushes the start
    /// panel.
    /// </summary>
    private MenuID CurrentActiveMenuID;
    /// <summary>
    /// Non-generic stack of boxed MenuID values, so reads need a cast back to MenuID.
    /// </summary>
    private Stack MenuIDStack = new Stack();
    private static MainMenuUIController instance=null;
    void Awake()
    {
        instance = gameObject.GetComponent<MainMenuUIController>();
        InitGameEnvironment();
        this.HideAllMenuPanels();
    }

    void HideAllMenuPanels()
    {
        StartPanelObject.gameObject.SetActive(false);
        CreateProfilePanel.gameObject.SetActive(false);
        OptionPanelObject.gameObject.SetActive(false);
        ConfirmPanelObject.gameObject.SetActive(false);
        CreditPanelObject.gameObject.SetActive(false);
    }
    /// <summary>
    /// Besides turning the panel on, it sends InitPanelController to that panel's object, which
    /// Unity's default send options report as an error if nothing there handles it.
    /// </summary>
    void ShowMenuPanelObject(MenuID menuID)
    {
        switch (menuID)
        {
            case MenuID.menu_startpanel:
                StartPanelObject.gameObject.SetActive(true);
                StartPanelObject.gameObject.SendMessage("InitPanelController");
                break;
            case MenuID.menu_createprofilepanel:
                CreateProfilePanel.gameObject.SetActive(true);
                CreateProfilePanel.gameObject.SendMessage("InitPanelController");
                break;
            case MenuID.menu_optionpanel:
                OptionPanelObject.gameObject.SetActive(true);
                OptionPanelObject.gameObject.SendMessage("InitPanelController");
                break;
            case MenuID.menu_creditpanel:
                CreditPanelObject.gameObject.SetActive(true);
                CreditPanelObject.gameObject.SendMessage("InitPanelController");
                break;
            case MenuID.menu_confirmpanel:
                ConfirmPanelObject.gameObject.SetActive(true);
                ConfirmPanelObject.gameObject.SendMessage("InitPanelController");
                break;
        };
        if (Application.loadedLevelName == "MainMenuScene")
        {
            SoundManager.Instance.PlayMenuBG(true);
        }
    }

    /// <summary>
    /// Falls back to the component on the object tagged HUDRoot when Awake has not yet set the
    /// field.
    /// </summary>
    public static MainMenuUIController GetInstance()
    {
        if (MainMenuUIController.instance == null)
        {

            GameObject obj = GameObject.FindGameObjectWithTag("HUDRoot");
            MainMenuUIController.instance = obj.GetComponent<MainMenuUIController>();
        }
        return MainMenuUIController.instance;
    }

    
    public void InitGameEnvironment()
    {
        Singleton<ProfileManager>.Instance.Init();
        // The stored language index is passed through GameUtil.SwitchLanguage and the result is
        // written back to the profile.
        Singleton<ProfileManager>.Instance.userProfile.LanguageIndex = GameUtil.SwitchLanguage(Singleton<ProfileManager>.Instance.userProfile.LanguageIndex);
        if (Debug.isDebugBuild)
        {
            Debug.Log(GlobalController.LanguageList[Singleton<ProfileManager>.Instance.userProfile.LanguageIndex]);
        }
    }
	void Start () {
        // Shows the panel without sending InitPanelController, unlike ShowMenuPanelObject.
        StartPanelObject.gameObject.SetActive(true);
	    // Runs a second time here after Awake.
	    this.InitGameEnvironment();
        
        UIScreenFader.GetInstance().OpenUIScreen(null);
        if (Application.loadedLevelName == "MainMenuScene")
        {
            SoundManager.Instance.PlayMenuBG(true);
        }
	}
    public void ShowStartPanel()
    {
        this.MenuIDStack.Clear();
        this.CurrentActiveMenuID = MenuID.menu_startpanel;
        // CurrentActiveMenuID is already the start panel, so GotoMenu pushes it onto the cleared
        // stack and a later GoBack shows the start panel again.
        this.GotoMenu(this.CurrentActiveMenuID);
    }
	// Update is called once per frame
	void Update () {
	}
    public void ClearMenuStack()
    {
        if (this.MenuIDStack != null)
        {
            this.MenuIDStack.Clear();
        }
    }
    /// <summary>
    /// Trace: start, then option, then confirm leaves the stack as start, option; pass saveStack
    /// false to switch panels without creating a back step.
    /// </summary>
    public void GotoMenu(MenuID menuID, bool saveStack = true)
    {
        if (Debug.isDebugBuild) {
            Debug.Log("goto menu : " + menuID);
        }
        HideAllMenuPanels();
        ShowMenuPanelObject(menuID);
        if (saveStack)
        {
            this.MenuIDStack.Push(this.CurrentActiveMenuID);
        }
        this.CurrentActiveMenuID = menuID;
    }
    public void GoBack()
    {
        if (this.MenuIDStack.Count > 0)
        {
            // Moving back pushes nothing, so repeated GoBack calls walk down the stack until it is
            // empty, after which they do nothing.
            MenuID pop = (MenuID)this.MenuIDStack.Pop();
            HideAllMenuPanels();
            ShowMenuPanelObject(pop);
            this.CurrentActiveMenuID = pop;
        }
    }
    public void ShowConfirmPanel(ConfirmPanelController.ConfirmYesCallbackDelegate yesButtonDelegate, string confirmMessage)
    {
        // The callback and message are set before GotoMenu turns the panel on.
        ConfirmPanelController controller = ConfirmPanelObject.gameObject.GetComponent<ConfirmPanelController>();
        controller.YesButtonCallback  = yesButtonDelegate;
        controller.SetConfirmMessage(confirmMessage);
        GotoMenu(MenuID.menu_confirmpanel);
    }
    public void ShowProfileCreatePanel(CreateProfilePanelController.ProfileEditDoneCallbackDelegate EditDoneCallback, string defaultProfileName)
    {
        CreateProfilePanelController panelController = CreateProfilePanel.gameObject.GetComponent<CreateProfilePanelController>();
        panelController.callBackDelegate = EditDoneCallback;
        // A null name becomes an empty string, so the panel is always given a string.
        if (defaultProfileName != null)
        {
            panelController.SetDefaultProfileNameString(defaultProfileName);
        }
        else
        {
            panelController.SetDefaultProfileNameString(string.Empty);
        }
        this.GotoMenu(MenuID.menu_createprofilepanel);
    }

    public void ShowWaitingPanel(string messageString)
    {
        this.WaitingPanelController.ShowWaitingPanel(messageString);
    }
    public void HideWaitingMessage()
    {
        this.WaitingPanelController.HideWaitingPanel();
    }

    public void ShowGameMessage(string message)
    {
        Transform trans = NormalMessagePanelObject.transform.Find("MessageLabel");
        UILabel textLabel = trans.GetComponent<UILabel>();
        textLabel.text = message;
        // A transition time of zero jumps straight into the show animation.
        NormalMessagePanelObject.GetComponent<Animator>().CrossFade("ShowNormalMessageAnim",0);
    }


    public void StartGamePlay()
    {
        SoundManager.Instance.PlayIntroBG(false);
    }
    void RealGameStart()
    {
        // Hides every panel without touching the stack or the current menu ID.
        this.HideAllMenuPanels();
    }
    static internal void ProfileChanged()
    {
    }
}
