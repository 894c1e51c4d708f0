using UnityEngine;

/// <summary>
/// The boar's health and hurt state, read by MoveBoar: a tap while MoveBoar.canHurt holds takes one
/// health and plays "hurt" for its clip's length; at 0 health MoveBoar plays the death.
/// </summary>
public class HurtBoar : MonoBehaviour {

	public int boarHealth = 3;
	public bool hurt;

	void OnMouseDown()
	{
		// MoveBoar clears canHurt once health reaches 0, so health never goes below it.
		if(GetComponent<MoveBoar>().canHurt)
		{
			boarHealth--;
			hurt = true;
			CancelInvoke("HurtOver");
			Invoke("HurtOver", animation["hurt"].length);
		}
	}

	void HurtOver()
	{
		hurt = false;
	}
}
