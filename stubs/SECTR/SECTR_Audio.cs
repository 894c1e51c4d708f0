// Stand-in for SECTR Audio (SECTR_AudioSystem, SECTR_AudioCue, SECTR_AudioBus, SECTR_AudioSource, SECTR_PointSource): no sound, but bus volumes and played cues are recorded.
// (Bus and cue are assets, ScriptableObjects in Unity; plain engine Objects here.)
using System.Collections.Generic;
using UnityEngine;

public class SECTR_AudioBus : Object
{
}

public class SECTR_AudioCue : Object
{
	public bool Loops;
}

public class SECTR_AudioSystem : MonoBehaviour
{
	public static readonly Dictionary<string, float> BusVolumes = new Dictionary<string, float>();
	public static readonly List<SECTR_AudioCue> Played = new List<SECTR_AudioCue>();

	public static void SetBusVolume(string busName, float volume)
	{
		BusVolumes[busName] = volume;
	}

	public static void Play(SECTR_AudioCue cue, Vector3 position, bool loop)
	{
		if (cue != null) Played.Add(cue);
	}
}

public class SECTR_AudioSource : MonoBehaviour
{
	const float CueLength = 1f;	// there are no clips here; a cue that does not loop plays this long.
	public SECTR_AudioCue Cue;
	bool playing;
	float endTime;

	public bool IsPlaying { get { return playing && ((Cue != null && Cue.Loops) || Time.time < endTime); } }

	public void Play()
	{
		playing = true;
		endTime = Time.time + CueLength;
		SECTR_AudioSystem.Play(Cue, transform.position, Cue != null && Cue.Loops);
	}

	public void Stop() { playing = false; }
}

public class SECTR_PointSource : SECTR_AudioSource
{
}
