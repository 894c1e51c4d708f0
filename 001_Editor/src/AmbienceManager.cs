using UnityEngine;

/// <summary>
/// Plays the level's ambience on this object's AudioSource, and the tunnel lever ambience while a
/// lever or block sequence runs.
/// </summary>
public class AmbienceManager : MonoBehaviour {

	public AudioClip ambienceClip;
	public AudioClip tunnelLeverTriggerClip;

	float ambienceVolume = 1f;

	private static AmbienceManager instance = null;

	void Awake()
	{
		instance = gameObject.GetComponent<AmbienceManager>();
		ambienceVolume = audio.volume;
	}

	public static AmbienceManager GetInstance()
	{
		if (instance == null)
			instance = FindObjectOfType<AmbienceManager>();
		return instance;
	}

	/// <summary>
	/// With isMute the ambience keeps playing silently (the telescope view); otherwise it stops.
	/// </summary>
	public void PauseAmbience(bool isMute)
	{
		if (isMute)
			audio.volume = 0f;
		else
			audio.Stop();
	}

	public void ResumeAmbience(bool isMute)
	{
		if (isMute)
			audio.volume = ambienceVolume;
		else
			audio.Play();
	}

	public void ChangeTunnelLeverTriggerAmbience(bool isLeverTriggered)
	{
		audio.clip = isLeverTriggered ? tunnelLeverTriggerClip : ambienceClip;
		audio.Play();
	}
}
