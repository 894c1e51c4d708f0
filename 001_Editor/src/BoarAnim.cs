using UnityEngine;

/// <summary>
/// Plays the animation MoveBoar names in anim on the boar.
/// </summary>
public class BoarAnim : MonoBehaviour {

	public string anim;

	void Update()
	{
		if (!string.IsNullOrEmpty(anim) && !animation.IsPlaying(anim))
			animation.CrossFade(anim);
	}
}
