using UnityEngine;

public class WaterFallDown : MonoBehaviour {

	public StatueBaseWaterScript script;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each click lowers the statue one level and flags the water sound.
	/// </summary>
	void OnMouseDown () {
		script.FallDown ();
		AudioInventoryObj.waterCube = true;
	}
}
