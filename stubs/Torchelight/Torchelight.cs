// Stand-in for the Torchelight asset: the torch's light intensity, kept within its maximum.
using UnityEngine;

public class Torchelight : MonoBehaviour
{
	public float IntensityLight = 1f;
	public float MaxLightIntensity = 1f;

	void Update()
	{
		IntensityLight = Mathf.Clamp(IntensityLight, 0f, MaxLightIntensity);
	}
}
