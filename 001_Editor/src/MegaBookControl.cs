using UnityEngine;

/// <summary>
/// The book's state, shared by the book, its mouse control and the scripts that open and close it.
/// </summary>
public class MegaBookControl : MonoBehaviour {

	public static bool bookdisplay;
	public static bool buildmesh;
	public static bool zoomin;
	public static bool zoomout;
	public static bool zoomclicked;
	public static bool objectdestroid;
	public static float bookcollidertimer;
}
