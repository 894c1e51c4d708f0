/*
 * Holds a build count and version strings set in the inspector; it runs in edit mode, but its
 * OnGUI does nothing.
 */
using UnityEngine;

[ExecuteInEditMode]
public class BuildHandler : MonoBehaviour
{
	
	public int buildcount;

	public string versionMajorMinorFix;

	public string VERSION;
	
	public UnityEngine.GUIText text;

	public void OnGUI()
	{
		
	}
}
