// Stand-in for the CrashReporter asset: keeps the text to add to a crash report email; no email is sent here.
using UnityEngine;

public class CrashReporter : MonoBehaviour
{
	public string CustomMessageToIncludeInEmail = "";
}
