using UnityEngine;

/// <summary>
/// Clicking this brush sets the ruinb4 sound flag on AudioInventoryObj.
/// </summary>
public class Brush4Sound : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnMouseDown()
	{
		AudioInventoryObj.ruinb4 = true;
	}
}
