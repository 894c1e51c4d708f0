/*
 * Holds inspector references only; Update does nothing.
 */
using UnityEngine;

public class LavaSeqSoundPlay : MonoBehaviour 
{
	public AudioCatcher MuteBG;
	public GameObject LavaClip, BGSound;
	
	void Update() 
	{
	}
}
