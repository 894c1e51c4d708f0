/*
 * Runs the Goth army camera cutscene and the battle sequence that follows it. Once the Roman
 * camera check reaches 1, Update starts two chained coroutines that glide the camera to
 * MainCameraPositionTwo over 3 seconds and then to MainCameraPositionLast over 4. After that, a
 * chain of timed Invoke calls switches between splitter and confrontation shots. Each step drives
 * the shared screenFaderScript.sceneStarts, setting 2 before a cut and 1 when a new shot starts.
 * Separately, Update tears down the battle after 16 seconds.
 */
using UnityEngine;
using System.Collections;

public class GothArmyMainCameraScript : MonoBehaviour {

    public GameObject GothArmyEnabledOrDisabled;

    public GameObject MainCameraPositionTwo;
    public GameObject MainCameraPositionLast;

    /// <summary>
    /// Set to 1 only in GothArmyDisabled; static, so other scripts can read it without a reference.
    /// </summary>
    public static int GothArmyMainCameraCutSceneDone;

    public GameObject RomanArmySplitterCamera;
    public GameObject GothArmySplitterCamera;
    public GameObject RomanArmyEnabled;
    public GameObject GothArmyDefaultTransform;

    public GameObject GothConfrontationArmy;
    public GameObject RomanConfrontationArmy;
    public GameObject ConfrontationCamera;
    public GameObject ConfrontationCameraLastPosition;
    public GameObject battlescene;
    /// <summary>
    /// Seconds accumulated across Update calls, compared against 16.
    /// </summary>
    float totaltime;

    bool coroutineOne = true;

    // Use this for initialization
    void Start() {
    
    }

    /// <summary>
    /// Starts the Invoke chain. Counting from this call, FadeToBlack runs at 4 s (2 + 2),
    /// ConfrontationScene at 5.2 s, LastFadeToBlack at 6.4 s and EndBattleScene at 7.8 s.
    /// </summary>
    void RomanArmySplitterCam()
    {
        screenFaderScript.sceneStarts = 1;
        gameObject.GetComponentInChildren<Camera>().enabled = false;
        RomanArmySplitterCamera.SetActive(true);
        RomanArmyEnabled.SetActive(true);
        GothArmySplitterCamera.SetActive(true);

        Invoke("GothArmySplitterCam", 2.0f);
    }

    void ConfrontationScene()
    {
        RomanArmySplitterCamera.SetActive(false);
        RomanArmyEnabled.SetActive(false);
        GothArmySplitterCamera.SetActive(false);
        GothArmyEnabledOrDisabled.SetActive(false);
        screenFaderScript.sceneStarts = 1;
        ConfrontationCamera.SetActive(true);
        GothConfrontationArmy.SetActive(true);
        RomanConfrontationArmy.SetActive(true);
        Invoke("LastFadeToBlack", 1.2f);

    }

    void EndBattleScene()
    {


        GothConfrontationArmy.SetActive(false);
        RomanConfrontationArmy.SetActive(false);
        ConfrontationCamera.SetActive(false);


    }
    void LastFadeToBlack()
    {
        screenFaderScript.sceneStarts = 2;

        Invoke("EndBattleScene", 1.4f);


    }
    void FadeToBlack()
    {
        screenFaderScript.sceneStarts = 2;

        Invoke("ConfrontationScene", 1.2f);


    }

    void GothArmySplitterCam()
    {
        Invoke("FadeToBlack", 2.0f);
    }

    void GothArmyDisabled()
    {
            GothArmyMainCameraCutSceneDone = 1;
            RomanArmySplitterCam();
    }

    IEnumerator TransitionOfPipesPosition12()
    {
        coroutineOne = false;
        float t = 0.0f;
        Vector3 startingPos = transform.localPosition;
        Quaternion startingRot = transform.localRotation;
        while (t < 1.0f)
        {
            // At timeScale 1 and 60 fps, t gains about 0.0042 per frame and passes 1 after about
            // 240 frames, or 4 seconds. Lerp clamps t, so the last frame lands exactly on the
            // target pose.
            t += Time.deltaTime * (Time.timeScale / 4.0f); //Here Time 4 Its Duration Of Transition
            transform.localPosition = Vector3.Lerp(startingPos, MainCameraPositionLast.transform.localPosition, t);
            transform.localRotation = Quaternion.Lerp(startingRot, MainCameraPositionLast.transform.localRotation, t);
            yield return 0;
        }

        screenFaderScript.sceneStarts = 2;
        Invoke("GothArmyDisabled", 1.3f);
    }



    IEnumerator TransitionOfPipesPosition11() //This Function Will Be Called After Its Done
    {
        coroutineOne = false;
        screenFaderScript.sceneStarts = 1;
        float t = 0.0f;
        Vector3 startingPos = transform.localPosition;
        Quaternion startingRot = transform.localRotation;
        while (t < 1.0f)
        {
            t += Time.deltaTime * (Time.timeScale / 3.0f); //Here Time 3 Its Duration Of Transition
            transform.localPosition = Vector3.Lerp(startingPos, MainCameraPositionTwo.transform.localPosition, t);
            transform.localRotation = Quaternion.Lerp(startingRot, MainCameraPositionTwo.transform.localRotation, t);
            yield return 0;
        }
        StartCoroutine(TransitionOfPipesPosition12());
    }



    // Update is called once per frame
    void Update() {


        totaltime += Time.deltaTime;
        // Runs regardless of cutscene progress; because totaltime keeps growing, once past 16 s
        // the flags are set and Destroy is called again on every later frame.
        if(totaltime > 16f)
        {
            controlfire.disableslider = false;
            MegaBookControl.objectdestroid = true;
            controlfire.showbook = true;
            MegaBookControl.bookcollidertimer = 0;
            Destroy(battlescene);
        }

        if (MainCameraCutsceneScript.RomanArmyMainCameraOneDoneCheck == 1)
        {
            // The coroutine clears coroutineOne before its first yield, which runs inside
            // StartCoroutine, so the glide starts once even though the Roman check stays 1 on
            // later frames.
            if (coroutineOne)
            {
                GothArmyEnabledOrDisabled.SetActive(true);
                    StartCoroutine(TransitionOfPipesPosition11()); // This Is Used To Transition From One Postion To Another
            }
        }
    }
}
