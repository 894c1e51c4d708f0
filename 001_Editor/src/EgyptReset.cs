using UnityEngine;

/// <summary>
/// The Egypt puzzle's reset; MagicubeScript stamps enabletime with the click time.
/// </summary>
public class EgyptReset : MonoBehaviour {

	public float enabletime;
}
