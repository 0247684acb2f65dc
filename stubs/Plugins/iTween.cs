// Stand-in for the iTween plug-in: MoveTo, ScaleTo and ValueTo tweens, each a component that advances in its own Update.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// This stub has only five ease types, while iTween has many more, so any other name makes
	/// Enum.Parse throw here.
	/// </summary>
	public enum EaseType { linear, easeOutQuad, easeInOutQuad, easeInOutCubic, easeOutExpo }

	static readonly List<iTween> running = new List<iTween>();

	int kind; // 0 move, 1 scale, 2 value
	bool local, unscaled, started, done;
	bool[] has = new bool[3];
	float time, elapsed, fromV, toV;
	Vector3 from, to;
	string onupdate;
	EaseType ease;
	Hashtable args;

	public static Hashtable Hash(params object[] args)
	{
		var h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, 0); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, 1); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, 2); }

	static float F(Hashtable h, string key, float dflt) { return h.Contains(key) ? Convert.ToSingle(h[key]) : dflt; }

	static void Launch(GameObject go, Hashtable h, int kind)
	{
		running.RemoveAll(o => o == null || o.done);
		if (kind != 2)
			foreach (var o in running.ToArray())
				if (o.kind == kind && o.gameObject == go) { o.done = true; running.Remove(o); Destroy(o); }
		var t = go.AddComponent<iTween>();
		t.kind = kind;
		t.args = h;
		t.time = F(h, "time", 1f);
		t.local = h.Contains("islocal") && Convert.ToBoolean(h["islocal"]);
		t.unscaled = h.Contains("ignoretimescale") && Convert.ToBoolean(h["ignoretimescale"]);
		// Keys such as delay, oncomplete and speed are ignored by this stub, while iTween honours
		// them.
		object e = h["easetype"];
		t.ease = e == null ? EaseType.easeOutExpo
			: e is EaseType ? (EaseType)e : (EaseType)Enum.Parse(typeof(EaseType), e.ToString(), true);
		t.onupdate = h["onupdate"] as string;
		running.Add(t);
	}

	// Start values are read from the object at the first frame, as the plug-in does.
	void Begin()
	{
		if (kind == 2) { fromV = F(args, "from", 0f); toV = F(args, "to", 0f); return; }
		from = Current();
		string[] k = { "x", "y", "z" };
		for (int i = 0; i < 3; i++) has[i] = args.Contains(k[i]);
		to = new Vector3(F(args, "x", from.x), F(args, "y", from.y), F(args, "z", from.z));
	}

	Vector3 Current() { return kind == 1 ? transform.localScale : local ? transform.localPosition : transform.position; }

	static float L(float a, float b, float e) { return e >= 1f ? b : a + (b - a) * e; }

	void Update()
	{
		if (done) return;
		if (!started) { started = true; Begin(); }
		elapsed += unscaled ? Time.unscaledDeltaTime : Time.deltaTime;
		float p = time > 0f ? Math.Min(elapsed / time, 1f) : 1f;
		float e = p >= 1f ? 1f : Ease(ease, p);
		if (kind == 2)
		{
			if (onupdate != null) gameObject.SendMessage(onupdate, L(fromV, toV, e));
		}
		else
		{
			// Only the axes named in the hashtable are written; the others stay free.
			Vector3 c = Current();
			var v = new Vector3(has[0] ? L(from.x, to.x, e) : c.x, has[1] ? L(from.y, to.y, e) : c.y, has[2] ? L(from.z, to.z, e) : c.z);
			if (kind == 1) transform.localScale = v;
			else if (local) transform.localPosition = v;
			else transform.position = v;
		}
		if (p >= 1f) { done = true; running.Remove(this); Destroy(this); }
	}

	static float Ease(EaseType t, float p)
	{
		float q = 1f - p;
		switch (t)
		{
			case EaseType.linear: return p;
			case EaseType.easeOutQuad: return 1f - q * q;
			case EaseType.easeInOutQuad: return p < 0.5f ? 2f * p * p : 1f - 2f * q * q;
			case EaseType.easeInOutCubic: return p < 0.5f ? 4f * p * p * p : 1f - 4f * q * q * q;
			default: return 1f - (float)Math.Pow(2, -10 * p);
		}
	}
}
