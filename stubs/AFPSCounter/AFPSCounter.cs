// Stand-in for CodeStage's Advanced FPS Counter: the counter object (found or made), switched on and off by enabled; it counts nothing here.
using UnityEngine;

namespace CodeStage.AdvancedFPSCounter
{
	public class AFPSCounter : MonoBehaviour
	{
		static AFPSCounter instance;

		public static AFPSCounter Instance
		{
			get
			{
				if (instance == null)
				{
					instance = FindObjectOfType<AFPSCounter>();
					if (instance == null) instance = new GameObject("AFPSCounter").AddComponent<AFPSCounter>();
				}
				return instance;
			}
		}
	}
}
