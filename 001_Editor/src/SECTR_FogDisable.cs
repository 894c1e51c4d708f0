using UnityEngine;

[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
public class SECTR_FogDisable : MonoBehaviour {
  private bool previousFogState;
	/// <summary>
	/// Unity calls these around each render of this camera, so fog is off for this camera only and
	/// stays on for the others.
	/// </summary>
	void OnPreRender()
	{
		// Store the fog state and disable it.
		previousFogState = RenderSettings.fog;
		RenderSettings.fog = false;
	}
	
	void OnPostRender()
	{
		// Simply restore the fog state
		RenderSettings.fog = previousFogState;
	}
}
