/*
 * Plays on the attached AudioSource: sound[1] for a page turn, sound[0] for the cover.
 */
using UnityEngine;

public class playsound : MonoBehaviour
{
	public AudioClip[] sound;

	void Start ()
	{

	}

	void Update ()
	{
	
	}

	public void playturnpage ()
	{
		audio.clip = sound [1];
		audio.Play ();

	
	}

	public void playturncover ()
	{
		audio.clip = sound [0];
		audio.Play ();
	}

}
