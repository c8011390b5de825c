// Stand-in for the iTween plug-in: scale tweens only, linear, with their time, delay and loop
// type. A tween is a component on its target, stepped each frame.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum LoopType { none, loop, pingPong }
	public enum EaseType { linear }

	Vector3 from, to;
	float time, delay, elapsed;
	LoopType loopType;

	/// <summary>Keys match whatever their case.</summary>
	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) {
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	/// <summary>Sets the scale to x, y at once and tweens back to the scale it had.</summary>
	public static void ScaleFrom(GameObject target, Hashtable args) {
		Vector3 scale = target.transform.localScale;
		target.transform.localScale = Scale(args, scale);
		Add(target, args, target.transform.localScale, scale);
	}

	public static void ScaleTo(GameObject target, Hashtable args) {
		Add(target, args, target.transform.localScale, Scale(args, target.transform.localScale));
	}

	static Vector3 Scale(Hashtable args, Vector3 scale) {
		return new Vector3(Get(args, "x", scale.x), Get(args, "y", scale.y), scale.z);
	}

	static float Get(Hashtable args, string key, float otherwise) {
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	static void Add(GameObject target, Hashtable args, Vector3 from, Vector3 to) {
		iTween tween = target.AddComponent<iTween>();
		tween.from = from;
		tween.to = to;
		tween.time = Get(args, "time", 1);
		tween.delay = Get(args, "delay", 0);
		tween.loopType = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
	}

	void Update() {
		elapsed += Time.deltaTime;
		float t = (elapsed - delay) / time;
		if (t < 0) {
			return;
		}
		if (loopType == LoopType.none) {
			t = Math.Min(t, 1);
		} else if (loopType == LoopType.loop) {
			t %= 1;
		} else {
			t %= 2;
			t = t > 1 ? 2 - t : t;
		}
		transform.localScale = from + (to - from) * t;
		if (loopType == LoopType.none && t >= 1) {
			Destroy(this);
		}
	}
}
