/*
 * Declares a scene-type enum nested in an otherwise empty MonoBehaviour.
 */
using UnityEngine;

public class Global : MonoBehaviour {

	public enum SCENE_TYPE{
		intro,
		beach,
		tunnel,
		exterior
	};
}
