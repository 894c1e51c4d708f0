using UnityEngine;

/// <summary>
/// A cube of the Roslyn board; a click pushes it in. RoslynScript reads hit and clears it.
/// </summary>
public class PushRoslynCube : MonoBehaviour {

	public bool hit;

	void OnMouseDown()
	{
		hit = true;
	}
}
