// Small working replacement for the iTween tween library: MoveTo, RotateTo, ScaleTo and
// ShakePosition with time or speed, delay, loops and oncomplete messages, moving linearly.
// Each running tween is a script on the object it moves, as in iTween itself.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear, spring, easeOutSine, easeOutBack, easeOutBounce, easeOutElastic, easeInOutElastic }
	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	float elapsed, time;
	bool running, paused;
	Vector3 from, to;

	/// <summary>Pairs of key and value; keys are matched whatever their case.</summary>
	public static Hashtable Hash (params object[] pairs) {
		Hashtable h = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < pairs.Length; i += 2)
			h[pairs[i]] = pairs[i + 1];
		return h;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, "move", args); }
	public static void RotateTo (GameObject target, Hashtable args) { Launch (target, "rotate", args); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch (target, "scale", args); }
	public static void ShakePosition (GameObject target, Hashtable args) { Launch (target, "shake", args); }

	/// <summary>Ends every tween on the object without its oncomplete.</summary>
	public static void Stop (GameObject target) {
		foreach (iTween t in target.GetComponents<iTween> ())
			Destroy (t);
	}
	public static void Pause (GameObject target) { Hold (target, true); }
	public static void Resume (GameObject target) { Hold (target, false); }

	static void Hold (GameObject target, bool paused) {
		foreach (iTween t in target.GetComponents<iTween> ())
			t.paused = paused;
	}

	/// <summary>A new tween replaces the one of the same kind running on the object.</summary>
	static void Launch (GameObject target, string kind, Hashtable args) {
		foreach (iTween t in target.GetComponents<iTween> ().Where (t => t.kind == kind))
			Destroy (t);
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
	}

	float Number (string key, float otherwise) { return args.ContainsKey (key) ? Convert.ToSingle (args[key]) : otherwise; }
	bool Local { get { return args.ContainsKey ("islocal") && (bool)args["islocal"]; } }
	LoopType Loop { get { return (LoopType)(args["looptype"] ?? LoopType.none); } }

	Vector3 Value {
		get {
			if (kind == "rotate")
				return transform.localRotation.eulerAngles;
			if (kind == "scale")
				return transform.localScale;
			return Local ? transform.localPosition : transform.position;
		}
		set {
			if (kind == "rotate")
				transform.localRotation = Quaternion.Euler (value.x, value.y, value.z);
			else if (kind == "scale")
				transform.localScale = value;
			else if (Local)
				transform.localPosition = value;
			else
				transform.position = value;
		}
	}

	/// <summary>Reads the start value once the delay has passed.</summary>
	void Begin () {
		from = Value;
		to = args["position"] is Vector3 p ? p : new Vector3 (Number ("x", from.x), Number ("y", from.y), Number ("z", from.z));
		if (kind == "shake")
			to = from;
		time = args.ContainsKey ("speed") ? (to - from).magnitude / Number ("speed", 1) : Number ("time", 1);
		running = true;
	}

	void Update () {
		if (paused)
			return;
		elapsed += Time.deltaTime;
		if (!running) {
			if (elapsed < Number ("delay", 0))
				return;
			Begin ();
			elapsed = 0;
		}
		if (elapsed < time) {
			if (kind == "shake")
				Value = from + new Vector3 (UnityEngine.Random.Range (-1f, 1f) * Number ("x", 0), UnityEngine.Random.Range (-1f, 1f) * Number ("y", 0), 0);
			else
				Value = from + (to - from) * (elapsed / time);
			return;
		}
		Value = to;
		if (Loop == LoopType.none)
			Destroy (this);
		else {
			elapsed = 0;
			if (Loop == LoopType.pingPong)
				(from, to) = (to, from);
			else
				Value = from;
		}
		if (args.ContainsKey ("oncomplete"))
			((GameObject)args["oncompletetarget"] ?? gameObject).SendMessage ((string)args["oncomplete"]);
	}
}
