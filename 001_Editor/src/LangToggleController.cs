/*
 * Labels a language toggle with a culture's native name and keeps that culture for
 * LanguageListPanelController to read on selection. For language code "ar", the name's characters
 * are reversed before display, so a three-character name "abc" shows as "cba".
 */
using UnityEngine;
using SmartLocalization;
using System.Text;

public class LangToggleController : MonoBehaviour {

 	[HideInInspector]
	public SmartCultureInfo LinkedSmartCultureInfo;
 
    public void SetSmartCultureInfo(SmartCultureInfo cultureInfo)
    {
    	LinkedSmartCultureInfo = cultureInfo;
		UILabel langLabel = transform.Find("LangNameLabel").GetComponent<UILabel>();
	
		string LangName = (cultureInfo.nativeName);
		
		if(cultureInfo.languageCode == "ar")
 		{
			if(Debug.isDebugBuild)
			{
				Debug.Log("language Code - ar ");
			}

	        string title_label = LangName;
			StringBuilder reversed_label = new StringBuilder();

			for (int i = LangName.Length - 1; i >= 0; i--)
			{
			    reversed_label.Append( LangName[i] );
			}
		  
			string rd_label = reversed_label.ToString();
			LangName = rd_label;
		}

		langLabel.text = LangName;

		LinkedSmartCultureInfo = cultureInfo;
    }
}
