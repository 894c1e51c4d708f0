using UnityEngine;

/// <summary>
/// Tappable cube that lights its laser only while the LightCDCollider allows it.
/// </summary>
public class LaserCube1 : MonoBehaviour {

	public LightCDCollider canTouch;
	public bool showLaser;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void OnMouseDown(){
		// Taps while inactive are dropped; showLaser stays false.
		if (canTouch.activate) {
			showLaser = true;
				}
		}
}
