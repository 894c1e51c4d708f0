// Stand-in for Camera Path Animator's CameraPathAnimator: no path to follow here, but Play/Pause/Stop run the animation's clock over animationTime and raise AnimationFinishedEvent at its end.
using UnityEngine;

public class CameraPathAnimator : MonoBehaviour
{
	public delegate void AnimationFinishedEventHandler();
	public event AnimationFinishedEventHandler AnimationFinishedEvent;

	public Transform animationObject;
	public bool playOnStart = true;
	public float animationTime = 10f;
	bool playing;
	float elapsed;

	float percentage { get { return animationTime > 0f ? Mathf.Clamp01(elapsed / animationTime) : 1f; } }

	void Start()
	{
		if (playOnStart) Play();
	}

	public void Play()
	{
		if (percentage >= 1f) elapsed = 0f;
		playing = true;
	}

	public void Pause() { playing = false; }

	public void Stop()
	{
		playing = false;
		elapsed = 0f;
	}

	void Update()
	{
		if (!playing) return;
		elapsed += Time.deltaTime;
		if (percentage < 1f) return;
		playing = false;
		if (AnimationFinishedEvent != null) AnimationFinishedEvent();
	}
}
