using UnityEngine;

public class WaterRiseUp : MonoBehaviour {

	public StatueBaseWaterScript script;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each click raises the statue one level and flags the water sound.
	/// </summary>
	void OnMouseDown () {
		script.RiseUp ();
		AudioInventoryObj.waterCube = true;
	}
}
