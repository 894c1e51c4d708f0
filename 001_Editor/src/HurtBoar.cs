using UnityEngine;

/// <summary>
/// The boar's health and hurt state, read by MoveBoar: at 0 health the boar dies.
/// </summary>
public class HurtBoar : MonoBehaviour {

	public int boarHealth = 1;
	public bool hurt;
}
