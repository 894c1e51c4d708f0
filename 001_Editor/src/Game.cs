/*
 * Holds game-wide settings as static members. GameConstant keeps fixed scene names, popup keys,
 * sound names and purchase product IDs, GameInvenItem pairs an item type with a count, and
 * GameSetting keeps mutable flags, waiting-state enums and hint timing. GameSetting.Init resets a
 * few of these flags and keeps the screen awake. The hint timing properties compute their values
 * on each read, so a change to a score or scale field takes effect at the next read.
 */
using UnityEngine;
using System.Collections.Generic;

// 게임 환경설정 관련
public class GameConstant {
	
    //공용 리소스 리스트
    ///////////////////////////////////////
    public static string STR_FIRST_LAUNCH = "FIRST_LAUNCH";

#region scene name
    // game scene name
    public static string STR_SCENE_INTRO = "IntroScene";
    public static string STR_SCENE_TUNNEL = "Tunnel";
    public static string STR_SCENE_MAINMENU = "MainMenuScene";
    public static string STR_SCENE_BEACHSCENE = "BeachScene";    
    public static string STR_SCENE_BEACH = "Beach";
#endregion

#region 각종 팝업 
    //팝업창 타입
    public static string STR_WAITING_GOOGLE_LOGIN = "GoogleLogin";
	public static string STR_Waiting_OverwriteConfirm = "waitingProfileOverwrite";
	public static string STR_WAITING_GOOGLE_LOAD_DATA = "waitingGoogleLoadData";
    public static string STR_BUY_COIN = "buy_coin"; //=>Lost Treasure
    public static  string STR_PURCHASE_WAITING = "purchase_waiting"; //=>Lost Treasure
#endregion
    
    public static string STR_IOS_SUPPORT_URL = "http://support.example/a/the-lost-treasure-island/?hpn=1&p=ios&han=1";
    public static string STR_ANDROID_SUPPORT_URL = "http://support.example/a/the-lost-treasure-island/?hpn=1&p=android&han=1";
    public static string STR_GOOGLE_SNAPSHOT = "GOOGLE_SNAPSHOT";
    public static string STR_ResetConfirm = "Reset_Confirm";

	public static int GOOGLE_CLOUD_USER_PROFILE_KEY = 0;


    //사운드 리소스 리스트
    ///////////////////////////////////////
    //UI Sound
    public static string STR_FE_INTRO = "001_Intro_Play"; //인트로 음악
    public static string STR_FE_INTRO_Swimming ="Player_Swimming"; 
    public static string STR_FE_MAINMENU = "003_main_menu"; //메뉴 화면 배경음

	public static string STR_BEACH_TUTORIAL_DONE = "STR_BEACH_TUTORIAL_DONE"; // 튜토리얼 완료

    /// <summary>
    /// Declared readonly, unlike the string fields above, so these product IDs cannot be reassigned
    /// at run time.
    /// </summary>
    public static readonly string INAPP_PRODUCT_ID_COINPACK_20 = "losttreasure_coin_20";
    public static readonly string INAPP_PRODUCT_ID_COINPACK_50 = "losttreasure_coin_50";
    public static readonly string INAPP_PRODUCT_ID_COINPACK_100 = "losttreasure_coin_100";

	public static float iOSVersion {
		get {
			return -1f;
		}
	}
}


[System.Serializable]
public class GameInvenItem
{
	public enum InvenItemType{
		item_type_coin,
		item_type_max
	}

	private InvenItemType _item_type;
	private int _itemCount;

	public GameInvenItem(InvenItemType itemType, int itemCount)
	{
		ItemType = itemType;
		ItemCount = itemCount;
	}

	public InvenItemType ItemType {
		get {
			return _item_type;
		}
		set {
			_item_type = value;
		}
	}

	public int ItemCount {
		get {
			return _itemCount;
		}
		set {
			_itemCount = value;
		}
	}
}


public class GameSetting
{
	// common value setting
	 public static bool  isFirstLaunch = true;

	public static string MenuBackScene;
	public static bool IsLoadingMainMenu;
	
	// setting when change version
	public static bool  isFreeVersion = false;
	public static bool IsNoneProfile = true;    
    public static bool IsMainMenuFromIntro = false;
    
    public enum GOOGLE_LOAD_DATA_RESULT{
		waiting,
		success,
		failed
    }
	// 각 item별 waiting type
	public enum WAITING_TYPE{
		waiting,
		finished
	}
	public enum DLG_WAITING_TYPE{
		waiting,
		ret_yes,
		ret_no
	}
	public enum BUY_WAITING_TYPE{
		waiting,
		success,
		failed,
		canceled
	}
	/// <summary>
	/// Keyed by string and holding ints; the indexer throws on a missing key, so reads need
	/// ContainsKey or TryGetValue first.
	/// </summary>
	public static Dictionary<string, int> IsWaiting = new Dictionary<string, int>();

	public static int LoadingHintCount = 11;

	public static string strVersion = "Version : 15.3.14.1 For Buglist";

	public static bool IsTurnOnFps = false;


	public static float player_aptitude_score = 1f; // player 적성 score , 조작 못하면 -> 플레이 느리면 -> 1넘어감
	private static int hint_default_waiting_time = 5; //기본 스크립트 출력 시간
	/// <summary>
	/// The product is truncated toward zero. The default 5 with an aptitude score of 1.5 gives 7.5,
	/// which is returned as 7, and any score below 0.2 yields 0.
	/// </summary>
	public static int hint_waiting_time {
		get {
			return (int)(hint_default_waiting_time * player_aptitude_score);
		}
	}

	public static float scale_hint_show_enable_time = 1f;
	public static int player_finance_score = 1; //플레이어가 아이템을 사용을 많이하면 -> 빈도 높여서 ->1보다 작음

	private static float scale_hint_display_time = 1f; // 스크리트액션 지속 시간
	/// <summary>
	/// The product is cast to int before it is returned as a float, so a scale of 1.3 gives 6.5,
	/// which comes back as 6.0.
	/// </summary>
	public static float hint_display_time{
		get {
			return  (int)(scale_hint_display_time * 5f);
		}
	}

	public static int HealingCoin = 1;

	public static bool waypoint_enable = true;


	/// <summary>
	/// Resets only isFirstLaunch, MenuBackScene, IsTurnOnFps and the sleep timeout. Every other
	/// static field keeps its current value, so a later call does not clear IsWaiting or the
	/// scores.
	/// </summary>
	internal static void Init()
	{
		// -1 is the value of Unity's SleepTimeout.NeverSleep.
		Screen.sleepTimeout = -1; //화면을 항상 켜 둔다.
		isFirstLaunch = true;

		//Back 키에서 사용될 Scene
		MenuBackScene = GameConstant.STR_SCENE_BEACH;


		IsTurnOnFps = false;
	}
}
