// Stand-in for SmartLocalization's LanguageManager: loads Resources/Localization/<code>.txt ("key=value" lines) and the culture list, and raises OnChangeLanguage.
using System.Collections.Generic;
using UnityEngine;

namespace SmartLocalization
{
	public delegate void ChangeLanguageEventHandler(LanguageManager thisLanguageManager);

	public class LanguageManager : MonoBehaviour
	{
		static LanguageManager instance;

		public string defaultLanguage = "en";
		public event ChangeLanguageEventHandler OnChangeLanguage;
		public Dictionary<string, string> RawTextDatabase = new Dictionary<string, string>();
		List<SmartCultureInfo> cultures;

		public static bool HasInstance { get { return instance != null; } }

		// Found in the scene or made on first use; it survives scene loads and starts in the default language.
		public static LanguageManager Instance
		{
			get
			{
				if (instance == null)
				{
					instance = FindObjectOfType<LanguageManager>();
					if (instance == null)
						instance = new GameObject("LanguageManager").AddComponent<LanguageManager>();
					DontDestroyOnLoad(instance.gameObject);
					instance.ChangeLanguage(instance.defaultLanguage);
				}
				return instance;
			}
		}

		// Lines of Localization/cultures: code|English name|native name. Null for a code not listed.
		public SmartCultureInfo GetCultureInfo(string languageCode)
		{
			if (cultures == null)
			{
				cultures = new List<SmartCultureInfo>();
				TextAsset list = Resources.Load<TextAsset>("Localization/cultures");
				if (list != null)
					foreach (string line in list.text.Split('\n'))
					{
						string[] parts = line.Trim('\r').Split('|');
						if (parts.Length == 3) cultures.Add(new SmartCultureInfo(parts[0], parts[1], parts[2]));
					}
			}
			return cultures.Find(c => c.languageCode == languageCode);
		}

		public void ChangeLanguage(SmartCultureInfo cultureInfo)
		{
			ChangeLanguage(cultureInfo.languageCode);
		}

		// Lines are key=value; the value runs to the end of the line and "\n" in it is a line break.
		public void ChangeLanguage(string languageCode)
		{
			TextAsset texts = Resources.Load<TextAsset>("Localization/" + languageCode);
			if (texts == null)
			{
				Debug.LogError("LanguageManager: no texts for language " + languageCode);
				return;
			}
			Dictionary<string, string> database = new Dictionary<string, string>();
			foreach (string line in texts.text.Split('\n'))
			{
				int eq = line.IndexOf('=');
				if (eq > 0) database[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).TrimEnd('\r').Replace("\\n", "\n");
			}
			RawTextDatabase = database;
			if (OnChangeLanguage != null) OnChangeLanguage(this);
		}

		// Null when the key is missing, as SmartLocalization answers.
		public string GetTextValue(string key)
		{
			string value;
			return RawTextDatabase.TryGetValue(key, out value) ? value : null;
		}
	}
}
