/*
 * Cross-fades to the clip named in batanim whenever no animation is playing.
 */
using UnityEngine;

public class BatAnim : MonoBehaviour {
	
	public string batanim;
	
	void Start () {
		batanim="Fly";
	}

	void Update () {
		Animate();
	}
	
	void Animate()
	{
		if(animation.isPlaying==false)
		{
			animation.CrossFade(batanim);			
		}
	}
}
