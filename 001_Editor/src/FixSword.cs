using UnityEngine;

/// <summary>
/// Mirrors the sword's active state into a static flag other scripts read, such as selectGun, which
/// blocks the gun view while it is true.
/// </summary>
public class FixSword : MonoBehaviour {

	public static bool fpswordActive = false;
	public GameObject fpSword;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (fpSword.activeSelf == true) {
			fpswordActive = true;
		} else if (fpSword.activeSelf == false) {
			fpswordActive = false;
		}
	}
}
