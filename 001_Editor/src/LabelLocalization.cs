using UnityEngine;
using SmartLocalization;
using System.Collections.Generic;

public class LabelLocalization : MonoBehaviour {
	public string _localizationStringKey;
	/// <summary>
	/// Setting the key relabels right away in the current language.
	/// </summary>
	public string localizationStringKey {
		get
		{
			return _localizationStringKey;
		}
		set
		{
			_localizationStringKey = value;
			OnLanguageChanged(LanguageManager.Instance);
		}
	}

	void Awake()
	{
		// Subscribed in Awake so language changes before Start are not missed; OnDestroy
		// unsubscribes.
		LanguageManager.Instance.OnChangeLanguage += OnLanguageChanged;
	}

	void OnDestroy()
	{
		if (LanguageManager.HasInstance)
			LanguageManager.Instance.OnChangeLanguage -= OnLanguageChanged;
	}
	
	// Use this for initialization
	void Start () {
		OnLanguageChanged(LanguageManager.Instance);
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	private void OnLanguageChanged(LanguageManager thisLanguageManager)
	{
		Dictionary<string, string> rawTextDB = thisLanguageManager.RawTextDatabase;
		
		UILabel attachedLabel = gameObject.GetComponent<UILabel>();
		
		string localizedString;
	
		// A missing key or missing UILabel leaves the label text as it was.
		if(attachedLabel != null && rawTextDB.TryGetValue(localizationStringKey,out localizedString))
			attachedLabel.text = localizedString;
	}
}
