// Stand-in for NGUI's tweens (UITweener, TweenPosition, TweenTransform) and UIPlayTween: an enabled tween runs once from "from" to "to" over duration, then turns itself off and runs its onFinished delegates.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float delay = 0f;
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	float mTime;

	void OnEnable() { mTime = 0f; }

	void Update()
	{
		mTime += Time.deltaTime;
		if (mTime < delay) return;
		float factor = duration > 0f ? Mathf.Clamp01((mTime - delay) / duration) : 1f;
		Sample(factor);
		if (factor < 1f) return;
		enabled = false;
		EventDelegate.Execute(onFinished);
	}

	protected abstract void Sample(float factor);
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Sample(float factor) { transform.localPosition = Vector3.Lerp(from, to, factor); }
}

public class TweenTransform : UITweener
{
	public Transform from;
	public Transform to;

	protected override void Sample(float factor)
	{
		if (from == null || to == null) return;
		transform.position = Vector3.Lerp(from.position, to.position, factor);
		transform.rotation = Quaternion.Slerp(from.rotation, to.rotation, factor);
	}
}

public class UIPlayTween : MonoBehaviour
{
}
