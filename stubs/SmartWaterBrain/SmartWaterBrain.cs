// Stand-in for the SmartWater asset's SmartWaterBrain: the shared under-water flag.
using UnityEngine;

public class SmartWaterBrain : MonoBehaviour
{
	public static bool statusunderwater;
}
