using UnityEngine;

// Main demo script that provides example implementation for Android Protector
public class APDemo : MonoBehaviour {

	// GUI object to display the bundle check result
	public GUIText bundleText;
	// the store check result
	public GUIText storeText;
	// gui for the other store check result
	public GUIText otherStoreText;
	// gui for installer check result
	public GUIText installerText;

	// Our main key must match the one included in this package
	private string mainKey = "YOUR_MAIN_KEY";

	/// <summary>
	/// Empty, so this script never runs any of the checks itself.
	/// </summary>
	void Start () {
	}

}
