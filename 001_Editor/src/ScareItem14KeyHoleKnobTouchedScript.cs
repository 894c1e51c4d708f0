/*
 * A first click on the keyhole knob hides the player and starts the scare animator; the static
 * flag ignores every later click.
 */
using UnityEngine;

public class ScareItem14KeyHoleKnobTouchedScript : MonoBehaviour {

	public Animator ScareItem14Animator;

	public GameObject FPlayer;

	public static bool keyHoleTouched = false;

	void OnMouseDown()
	{
		if(!keyHoleTouched)
		{
			FPlayer.SetActive (false);
			keyHoleTouched = true;
			ScareItem14Animator.enabled = true;
		}
	}
}
