// Stands in for Unity's animation and audio (Animation/AnimationState/AnimationClip, Animator, AudioSource/AudioClip/AudioListener) and ParticleSystem: state that plays for the clip's length, no output.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

	public class AnimationClip : Object
	{
		public const float PlaceholderLength = 1f;
		public float length { get; set; } = PlaceholderLength;
		public WrapMode wrapMode { get; set; }
		public AnimationClip() { }
		public AnimationClip(float length, string name) { this.length = length; this.name = name; }
	}

	public class AnimationState
	{
		internal bool playing;
		public string name { get; internal set; }
		public AnimationClip clip { get; internal set; }
		public float time { get; set; }
		public float speed { get; set; } = 1f;
		public float weight { get; set; } = 1f;
		public int layer { get; set; }
		public WrapMode wrapMode { get; set; }
		public bool enabled { get { return playing; } set { playing = value; } }
		public float length => clip != null ? clip.length : AnimationClip.PlaceholderLength;
		public float normalizedTime { get { return length > 0 ? time / length : 0; } set { time = value * length; } }
		/// <summary>
		/// Empty in this stub, so the state is not limited to the given transform as it is in
		/// Unity.
		/// </summary>
		public void AddMixingTransform(Transform t) { }
		public void AddMixingTransform(Transform t, bool recursive) { }
	}

	public class Animation : Behaviour, IEnumerable
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationClip clip { get; set; }
		public bool playAutomatically { get; set; } = true;
		public WrapMode wrapMode { get; set; }
		/// <summary>
		/// A name with no state gets a new state with a one-second placeholder clip here, where
		/// Unity gives null, so Play(string) also starts unknown names and returns true.
		/// </summary>
		public AnimationState this[string name] => State(name);
		AnimationState State(string name)
		{
			if (name == null) return null;
			AnimationState s;
			if (!states.TryGetValue(name, out s))
			{
				AnimationClip c = clip != null && clip.name == name ? clip : new AnimationClip(AnimationClip.PlaceholderLength, name);
				states[name] = s = new AnimationState { name = name, clip = c, wrapMode = c.wrapMode != WrapMode.Default ? c.wrapMode : wrapMode };
			}
			return s;
		}
		internal override void EngineAwake() { if (playAutomatically && clip != null) Play(); }
		public bool isPlaying { get { foreach (AnimationState s in states.Values) if (s.playing) return true; return false; } }
		public bool IsPlaying(string name) { AnimationState s; return states.TryGetValue(name, out s) && s.playing; }
		public bool Play() => clip != null ? Play(clip.name) : false;
		public bool Play(PlayMode mode) => Play();
		public bool Play(string name) => Play(name, PlayMode.StopSameLayer);
		public bool Play(string name, PlayMode mode)
		{
			if (string.IsNullOrEmpty(name)) return false;
			AnimationState s = State(name);
			foreach (AnimationState o in states.Values) if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer)) { o.playing = false; o.time = 0; }
			if (!s.playing) s.time = s.speed < 0 && s.time == 0 ? s.length : s.time;
			s.playing = true; s.weight = 1f;
			return true;
		}
		/// <summary>
		/// Cross-fades switch at once here as Play does, and the fade length is ignored.
		/// </summary>
		public void CrossFade(string name) => Play(name);
		public void CrossFade(string name, float fadeLength) => Play(name);
		public void CrossFade(string name, float fadeLength, PlayMode mode) => Play(name, mode);
		public void Stop() { foreach (AnimationState s in states.Values) { s.playing = false; s.time = 0; } }
		public void Stop(string name) { AnimationState s; if (states.TryGetValue(name, out s)) { s.playing = false; s.time = 0; } }
		public void Rewind() { foreach (AnimationState s in states.Values) s.time = 0; }
		public void Rewind(string name) => State(name).time = 0;
		/// <summary>
		/// Empty in this stub, unlike Unity, which applies the current pose of the states.
		/// </summary>
		public void Sample() { }
		public void AddClip(AnimationClip c, string name) { states[name] = new AnimationState { name = name, clip = c, wrapMode = c.wrapMode != WrapMode.Default ? c.wrapMode : wrapMode }; }
		/// <summary>
		/// The frame range is ignored, so the whole clip is added.
		/// </summary>
		public void AddClip(AnimationClip c, string name, int first, int last) => AddClip(c, name);
		public void RemoveClip(string name) => states.Remove(name);
		public void RemoveClip(AnimationClip c) { foreach (var p in new List<KeyValuePair<string, AnimationState>>(states)) if (p.Value.clip == c) states.Remove(p.Key); }
		public IEnumerator GetEnumerator() => new List<AnimationState>(states.Values).GetEnumerator();
		internal override void EngineUpdate(float dt)
		{
			foreach (AnimationState s in states.Values)
			{
				if (!s.playing) continue;
				s.time += dt * s.speed;
				WrapMode w = s.wrapMode != WrapMode.Default ? s.wrapMode : wrapMode;
				if (w == WrapMode.Loop || w == WrapMode.PingPong) { if (s.length > 0) s.time = Mathf.Repeat(s.time, s.length); }
				else if (w == WrapMode.ClampForever) s.time = Mathf.Clamp(s.time, 0, s.length);
				else if (s.time >= s.length || s.time < 0) { s.playing = false; s.time = 0; }
			}
		}
	}

	public struct AnimatorStateInfo
	{
		internal int hash; internal string stateName; internal float normTime, len;
		public bool IsName(string name) => name == stateName || (stateName != null && stateName.EndsWith("." + name));
		public float normalizedTime => normTime;
		public float length => len;
		public bool loop => false;
	}
	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> pars = new Dictionary<string, object>();
		string state = ""; float stateTime;
		public float speed { get; set; } = 1f;
		/// <summary>
		/// Uses string.GetHashCode, so ids differ from Unity's hashes, and values set by id are
		/// stored apart from values set by name.
		/// </summary>
		public static int StringToHash(string name) => name == null ? 0 : name.GetHashCode();
		T Get<T>(string n) { object v; return pars.TryGetValue(n, out v) && v is T t ? t : default(T); }
		public void SetBool(string n, bool v) => pars[n] = v;
		public void SetInteger(string n, int v) => pars[n] = v;
		public void SetFloat(string n, float v) => pars[n] = v;
		/// <summary>
		/// The damping arguments are ignored, so the value is set at once.
		/// </summary>
		public void SetFloat(string n, float v, float damp, float dt) => pars[n] = v;
		/// <summary>
		/// Triggers stay true until overwritten; Unity's transitions consume them, but nothing here
		/// does.
		/// </summary>
		public void SetTrigger(string n) => pars[n] = true;
		public bool GetBool(string n) => Get<bool>(n);
		public int GetInteger(string n) => Get<int>(n);
		public float GetFloat(string n) => Get<float>(n);
		public void SetBool(int id, bool v) => pars["#" + id] = v;
		public void SetInteger(int id, int v) => pars["#" + id] = v;
		public void SetFloat(int id, float v) => pars["#" + id] = v;
		public void SetTrigger(int id) => pars["#" + id] = true;
		public bool GetBool(int id) => Get<bool>("#" + id);
		public int GetInteger(int id) => Get<int>("#" + id);
		public float GetFloat(int id) => Get<float>("#" + id);
		public void Play(string s) => Play(s, -1, 0f);
		public void Play(string s, int layer) => Play(s, layer, 0f);
		/// <summary>
		/// There is no controller here, so the layer is ignored, any name is accepted and every
		/// state lasts one placeholder second.
		/// </summary>
		public void Play(string s, int layer, float normalizedTime) { state = s; stateTime = normalizedTime * AnimationClip.PlaceholderLength; }
		public void CrossFade(string s, float d) => Play(s);
		public void CrossFade(string s, float d, int layer) => Play(s);
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => new AnimatorStateInfo { stateName = state, hash = StringToHash(state), len = AnimationClip.PlaceholderLength, normTime = stateTime / AnimationClip.PlaceholderLength };
		public void Update(float dt) => EngineUpdate(dt);
		internal override void EngineUpdate(float dt) { stateTime += dt * speed; }
	}

	public class AudioClip : Object
	{
		public const float PlaceholderLength = 1f;
		public float length { get; set; } = PlaceholderLength;
		/// <summary>
		/// Channels and frequency are fixed whatever the clip, and Create ignores its channels
		/// argument.
		/// </summary>
		public int channels => 1;
		public int frequency => 44100;
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream) => new AudioClip { name = name, length = (float)lengthSamples / frequency };
	}
	public enum AudioVelocityUpdateMode { Auto, Fixed, Dynamic }

	public class AudioSource : Behaviour
	{
		float left; bool playing, paused;
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public bool playOnAwake { get; set; } = true;
		public bool ignoreListenerPause { get; set; }
		public float spread { get; set; }
		public int priority { get; set; } = 128;
		public AudioVelocityUpdateMode velocityUpdateMode { get; set; }
		public float time { get; set; }
		public bool isPlaying => playing && !paused;
		internal override void EngineAwake() { if (playOnAwake && clip != null && enabled) Play(); }
		public void Play() { if (clip == null) return; playing = true; paused = false; time = 0; left = clip.length / Math.Max(0.01f, Math.Abs(pitch)); }
		public void Play(ulong delay) => Play();
		public void PlayOneShot(AudioClip c) => PlayOneShot(c, 1f);
		public void PlayOneShot(AudioClip c, float volumeScale) { if (c != null && !playing) { playing = true; paused = false; left = Math.Max(left, c.length); } }
		public void Stop() { playing = false; paused = false; time = 0; }
		public void Pause() { if (playing) paused = true; }
		/// <summary>
		/// Empty in this stub; Unity creates a temporary object that plays the clip.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip c, Vector3 p) { }
		public static void PlayClipAtPoint(AudioClip c, Vector3 p, float volume) { }
		internal override void EngineUpdate(float dt)
		{
			if (!playing || paused) return;
			float rdt = AudioListener.pause && !ignoreListenerPause ? 0 : Time.unscaledDeltaTime;
			time += rdt * pitch;
			if (loop) { if (clip != null && clip.length > 0) time = Mathf.Repeat(time, clip.length); return; }
			left -= rdt;
			if (left <= 0) { playing = false; time = 0; }
		}
	}
	public class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
		public static bool pause { get; set; }
		public AudioVelocityUpdateMode velocityUpdateMode { get; set; }
	}

	public class ParticleSystem : Component
	{
		bool playing, paused; float t;
		public float duration { get; set; } = 5f;
		public bool loop { get; set; } = true;
		public bool playOnAwake { get; set; } = true;
		public float emissionRate { get; set; } = 10f;
		public bool enableEmission { get; set; } = true;
		public float startLifetime { get; set; } = 5f;
		public float playbackSpeed { get; set; } = 1f;
		public float time { get { return t; } set { t = value; } }
		public bool isPlaying => playing && !paused;
		public bool isStopped => !playing && !paused;
		internal override void EngineAwake() { if (playOnAwake) Play(false); }
		public void Play() => Play(true);
		public void Play(bool withChildren) { playing = true; paused = false; t = 0; if (withChildren) foreach (ParticleSystem p in Children()) p.Play(false); }
		public void Stop() => Stop(true);
		public void Stop(bool withChildren) { playing = false; paused = false; if (withChildren) foreach (ParticleSystem p in Children()) p.Stop(false); }
		public void Pause() => Pause(true);
		public void Pause(bool withChildren) { if (playing) paused = true; if (withChildren) foreach (ParticleSystem p in Children()) p.Pause(false); }
		public void Clear() => Clear(true);
		/// <summary>
		/// Only resets the time here, and withChildren is ignored, so child systems are not cleared
		/// as in Unity.
		/// </summary>
		public void Clear(bool withChildren) { t = 0; }
		public void Simulate(float time) { t = time; }
		public void Simulate(float time, bool withChildren, bool restart = true) { t = time; }
		public bool IsAlive() => IsAlive(true);
		public bool IsAlive(bool withChildren) { if (playing) return true; if (withChildren) foreach (ParticleSystem p in Children()) if (p.playing) return true; return false; }
		IEnumerable<ParticleSystem> Children() { foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) if (p != this) yield return p; }
		internal override void EngineUpdate(float dt)
		{
			if (!playing || paused) return;
			t += dt * playbackSpeed;
			if (!loop && t >= duration + startLifetime) { playing = false; t = 0; }
		}
	}
}
