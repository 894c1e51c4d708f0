// Stand-in for iTween (MoveTo, RotateTo, Hash): a component on the target moves or turns it linearly over "time" after "delay", then sends "oncomplete".
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	bool rotate;
	Hashtable args;
	bool isLocal;
	float time = 1f, delay, elapsed;
	bool started;
	Vector3 start, end;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i].ToString().ToLower()] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, false); }

	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, true); }

	static void Launch(GameObject target, Hashtable args, bool rotate)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.rotate = rotate;
		tween.args = args;
		tween.isLocal = args.ContainsKey("islocal") && (bool)args["islocal"];
		if (args.ContainsKey("time")) tween.time = System.Convert.ToSingle(args["time"]);
		if (args.ContainsKey("delay")) tween.delay = System.Convert.ToSingle(args["delay"]);
	}

	Vector3 Current
	{
		get
		{
			if (rotate) return isLocal ? transform.localEulerAngles : transform.eulerAngles;
			return isLocal ? transform.localPosition : transform.position;
		}
		set
		{
			if (rotate) { if (isLocal) transform.localEulerAngles = value; else transform.eulerAngles = value; }
			else { if (isLocal) transform.localPosition = value; else transform.position = value; }
		}
	}

	// The end is the "position"/"rotation" value (a Vector3 or a Transform), else the current one with "x", "y", "z" replaced.
	Vector3 Target()
	{
		object whole = args[rotate ? "rotation" : "position"];
		if (whole is Transform)
		{
			Transform t = (Transform)whole;
			if (rotate) return isLocal ? t.localEulerAngles : t.eulerAngles;
			return isLocal ? t.localPosition : t.position;
		}
		if (whole is Vector3) return (Vector3)whole;
		Vector3 v = start;
		if (args.ContainsKey("x")) v.x = System.Convert.ToSingle(args["x"]);
		if (args.ContainsKey("y")) v.y = System.Convert.ToSingle(args["y"]);
		if (args.ContainsKey("z")) v.z = System.Convert.ToSingle(args["z"]);
		return v;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!started)
		{
			started = true;
			start = Current;
			end = Target();
		}
		// The step is always linear and any "easetype" argument is ignored, whereas iTween eases
		// out by default.
		float t = time > 0f ? Mathf.Clamp01((elapsed - delay) / time) : 1f;
		Current = rotate
			? new Vector3(Mathf.LerpAngle(start.x, end.x, t), Mathf.LerpAngle(start.y, end.y, t), Mathf.LerpAngle(start.z, end.z, t))
			: Vector3.Lerp(start, end, t);
		if (t < 1f) return;
		Destroy(this);
		if (args.ContainsKey("oncomplete"))
		{
			GameObject receiver = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
			// Any "oncompleteparams" value is not passed on here, while iTween sends it along with
			// the message.
			receiver.SendMessage((string)args["oncomplete"]);
		}
	}
}
