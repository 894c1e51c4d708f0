/*
 * On Android only, Start checks for the main expansion (OBB) file: if the expansion path exists
 * but the main file path comes back null, it requests the download and loads the "START" level.
 * OnGUI shows a label when the expansion path itself is null.
 */
using UnityEngine;
using System.Timers;

public class DownloadObb : MonoBehaviour {

    bool isOnAndroid;

    // Use this for initialization
    void Start() {
        // Cached once here; FetchObbIfReq and OnGUI both return early when it is false.
        isOnAndroid = GooglePlayDownloader.RunningOnAndroid();
        FetchObbIfReq();
    }

    //Cheacking For Files
    void FetchObbIfReq()
    {
        if (!isOnAndroid)
            return;
        string expPath = GooglePlayDownloader.GetExpansionFilePath();
        if (expPath != null)
        {
            string mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
            if (mainPath == null)
            {
                GooglePlayDownloader.FetchOBB();
                Application.LoadLevel("START");
            }
        }
    }


    void OnGUI()
    {
        if (!isOnAndroid)
            return;

        string expPath = GooglePlayDownloader.GetExpansionFilePath();

        if (expPath == null)
        {
            GUI.Label(new Rect(10, 10, Screen.width - 10, 20), "External storage is not available.");
        }
        else
        {
            string mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
            if (mainPath != null)
            {
            }
        }
    }
}
