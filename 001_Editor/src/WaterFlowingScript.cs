using UnityEngine;

/// <summary>
/// A water stream's state; SurfaceWaterScript clears medium1 when it shuts the flow.
/// </summary>
public class WaterFlowingScript : MonoBehaviour {

	public bool medium1;
}
