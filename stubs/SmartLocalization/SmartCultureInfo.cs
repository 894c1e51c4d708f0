// Stand-in for SmartLocalization's SmartCultureInfo: a language's code and names, equal by code.
namespace SmartLocalization
{
	[System.Serializable]
	public class SmartCultureInfo
	{
		public string languageCode;
		public string englishName;
		public string nativeName;

		public SmartCultureInfo(string languageCode, string englishName, string nativeName)
		{
			this.languageCode = languageCode;
			this.englishName = englishName;
			this.nativeName = nativeName;
		}

		public override bool Equals(object obj)
		{
			SmartCultureInfo other = obj as SmartCultureInfo;
			return other != null && other.languageCode == languageCode;
		}

		public override int GetHashCode() { return languageCode == null ? 0 : languageCode.GetHashCode(); }
	}
}
