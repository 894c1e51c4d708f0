/*
 * On Start, copies GameSetting.strVersion into the crash reporter's custom email message, when a
 * reporter is assigned, and into every listed label.
 */
using UnityEngine;

public class VersionNumberSetting : MonoBehaviour {

	public CrashReporter crashReporter=null;
	public UILabel[]  uiLabels;

	// Use this for initialization
	void Start () {


		if (crashReporter != null) {
			crashReporter.CustomMessageToIncludeInEmail = GameSetting.strVersion;
		}


		if (uiLabels.Length > 0) {
						foreach (UILabel l in uiLabels) {
								l.text = GameSetting.strVersion;
						}
				}

	}

}
