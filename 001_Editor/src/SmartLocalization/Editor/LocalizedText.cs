using UnityEngine;
using UnityEngine.UI;

namespace SmartLocalization.Editor
{
    [RequireComponent(typeof(Text))]
	public class LocalizedText : MonoBehaviour
	{
       private Text textObject;

		public string localizedKey = "INSERT_KEY_HERE";

	    // this is called after all elements of the scene have ben initalized
	    void Start ()
	    {
            // This must be set before the manual OnChangeLanguage call below, which writes to it.
            // RequireComponent guarantees a Text exists.
            textObject = GetComponent<Text>();

        LanguageManager thisLanguageManager = LanguageManager.Instance;

            //register for the OnChangeLanguage event
            thisLanguageManager.OnChangeLanguage += new ChangeLanguageEventHandler (OnChangeLanguage);

            //manually change the language for the first time
            OnChangeLanguage (thisLanguageManager);
	    }

		// this is called when the game object is destroyed
		void OnDestroy()
		{
            //deregister from the OnChangeLanguage event
            if (LanguageManager.HasInstance)
                LanguageManager.Instance.OnChangeLanguage -= new ChangeLanguageEventHandler (OnChangeLanguage);
		}

		// method raised when the current language changed
		void OnChangeLanguage(LanguageManager thisLanguageManager)
		{
            // This runs once from Start and on every language change, so the text follows the
            // current language.
            textObject.text = LanguageManager.Instance.GetTextValue(localizedKey);
		}

    }
}
