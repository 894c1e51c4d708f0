// Stand-in for the Standard Assets water (WaterBase, PlanarReflection): nothing is rendered here, so a tile being rendered needs no work.
using UnityEngine;

public class WaterBase : MonoBehaviour
{
	public void WaterTileBeingRendered(Transform tr, Camera currentCam)
	{
	}
}

public class PlanarReflection : MonoBehaviour
{
	public void WaterTileBeingRendered(Transform tr, Camera currentCam)
	{
	}
}
