// Stand-in for the Google Play OBB Downloader plug-in: this is not a phone, so it is never on Android and the Java side gives empty answers.
public class GooglePlayDownloader
{
	public static bool RunningOnAndroid() { return false; }

	public static string GetExpansionFilePath() { return ""; }

	public static string GetMainOBBPath(string expansionFilePath) { return ""; }

	public static void FetchOBB() { }
}
