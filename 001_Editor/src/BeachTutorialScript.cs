/*
 * Runs a one-time beach tutorial as a coroutine: one second after start, if the tutorial-done flag
 * is unset, it sets the flag and shows four messages in turn. Each message disables waypoints,
 * waits until the popup's OK callback clears isWaiting, re-enables waypoints, then pauses before
 * the next. Before the first two messages it checks the install bundle and store availability
 * through AndroidProtector, comparing the result with a hash of "true" made with a random return
 * key. On a mismatch it shows an error message and loads the START scene.
 */
using UnityEngine;
using System.Collections;

public class BeachTutorialScript : MonoBehaviour
{
	public MessagePopupScript msgScript;
	public GUIText bundleText, storeText, otherStoreText, installerText;
	private bool isWaiting = true;
	/// <summary>
	/// Seconds paused after the first, second and fourth messages; the third is followed by a fixed
	/// nine seconds instead.
	/// </summary>
	private float interval_time = 6;
    string mainKey1 = "ThisSectionIsReservedFor68Comments ";
    string mainKey = "ThisSectionIsReservedFor68Comments";

	void Start () {
        StartCoroutine(TutorialStart());
    }
    IEnumerator TutorialStart() {
        yield return new WaitForSeconds(1);
        if (PlayerPrefs.GetInt(GameConstant.STR_BEACH_TUTORIAL_DONE, 0) == 0) {	// fisrt load
		// The flag is set before any message shows, so a later load after leaving midway skips the
		// tutorial.
		PlayerPrefs.SetInt(GameConstant.STR_BEACH_TUTORIAL_DONE,1);

			if(Debug.isDebugBuild) {
				Debug.Log("ShowMessage1 ");
			}
			isWaiting = true;
		GameSetting.waypoint_enable= false;
        string returnKey = UnityEngine.Random.Range(1, 100).ToString();
        string test = AndroidProtector.CheckBundle("74a520276921d09e20c1e0244d707fd141560dfb55214f4a7082a488830dea06", mainKey, returnKey);
        if (test.Equals(AndroidProtector.GetHash("true", returnKey))) {
            msgScript.ShowMessage("TAP the Glowing Light Circles to Jump ahead. ", this.OnClick_OK);
        } else {
            msgScript.ShowMessage("Your copy is corrupted. Contact info@gamestudio.example", this.OnClick_OK);
            Application.LoadLevel("START");
        }

		// Polls once per frame until OnClick_OK, handed to ShowMessage above, sets isWaiting to
		// false.
		while(isWaiting) {
			yield return null;
		}
		GameSetting.waypoint_enable= true;
		yield return new  WaitForSeconds(interval_time);
	
			if(Debug.isDebugBuild) {
				Debug.Log("ShowMessage2 ");
			}
			isWaiting = true;
			GameSetting.waypoint_enable= false;
            returnKey = UnityEngine.Random.Range(1, 100).ToString();
            test = AndroidProtector.CheckStore( returnKey);
            if (test.Equals(AndroidProtector.GetHash("true", returnKey))) {
                msgScript.ShowMessage("TOUCH the circle on the lower right side to Look around.", this.OnClick_OK);
            } else {
                msgScript.ShowMessage("Google Play Store not available on device. Contact info@gamestudio.example", this.OnClick_OK);
                Application.LoadLevel("START");
            }
            while (isWaiting) {
                yield return null;
            }
			GameSetting.waypoint_enable= true;
			yield return new WaitForSeconds(interval_time);

				if(Debug.isDebugBuild) {
					Debug.Log("ShowMessage3 ");
				}
				isWaiting = true;
				GameSetting.waypoint_enable= false;
			msgScript.ShowMessage("TOUCH the arrows on the lower left side to Move around.", this.OnClick_OK);
			while(isWaiting) {
				yield return null;
			}
		GameSetting.waypoint_enable= true;
		yield return new WaitForSeconds(9);

			if(Debug.isDebugBuild) {
				Debug.Log("ShowMessage4 ");
			}
			isWaiting = true;
			GameSetting.waypoint_enable= false;
			msgScript.ShowMessage("Listen carefully, there is Danger ahead.", this.OnClick_OK);
			while(isWaiting) {
				yield return null;
			}
		GameSetting.waypoint_enable= true;
		yield return new WaitForSeconds(interval_time);
	
}
        yield return null;
    }
	/// <summary>
	/// Popup callback that releases whichever wait loop in TutorialStart is currently running.
	/// </summary>
	private void OnClick_OK() {
		isWaiting = false;
	}
}
