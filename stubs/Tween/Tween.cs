// Stand-in for the iTween and LeanTween kits: each tween moves the value it names over the time it
// names (linear), driven by a component added to the tweened object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutSine, easeOutQuad, easeInQuad }

	Action<float> m_apply;
	float m_start, m_time, m_delay;
	int m_repeats;
	bool m_pingPong, m_realTime;

	float Now { get { return m_realTime ? Time.realtimeSinceStartup : Time.time; } }

	internal static void Run(GameObject target, float time, float delay, Action<float> apply, int repeats = 0, bool pingPong = false, bool realTime = false)
	{
		if (!target) return;
		iTween t = (iTween)target.AddComponent(typeof(iTween));
		t.m_apply = apply; t.m_time = time; t.m_delay = delay; t.m_repeats = repeats; t.m_pingPong = pingPong; t.m_realTime = realTime;
		t.m_start = t.Now;
	}

	public virtual void Update()
	{
		float elapsed = Now - m_start - m_delay;
		if (elapsed < 0f) return;
		int cycle = m_time > 0f ? (int)(elapsed / m_time) : 1;
		float f = m_time > 0f ? elapsed / m_time - cycle : 1f;
		if (cycle > m_repeats) { m_apply(m_pingPong && m_repeats % 2 == 1 ? 0f : 1f); Destroy(this); return; }
		m_apply(m_pingPong && cycle % 2 == 1 ? 1f - f : f);
	}

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	static float F(Hashtable h, string key, float otherwise) { return h.ContainsKey(key) ? Convert.ToSingle(h[key]) : otherwise; }

	/// <summary>Fades the alpha of the target's widget or renderer colour to "alpha" over "time" after "delay".</summary>
	public static void FadeTo(GameObject target, Hashtable args)
	{
		UIWidget widget = (UIWidget)target.GetComponent(typeof(UIWidget));
		Renderer rend = target.renderer;
		float from = widget ? widget.color.a : rend ? rend.material.color.a : 1f, to = F(args, "alpha", 0f);
		Run(target, F(args, "time", 1f), F(args, "delay", 0f), f =>
		{
			float a = Mathf.Lerp(from, to, f);
			if (widget) { Color c = widget.color; c.a = a; widget.color = c; }
			else if (rend) { Color c = rend.material.color; c.a = a; rend.material.color = c; }
		});
	}

	/// <summary>Moves the target's AudioSource volume and pitch to the given values over time.</summary>
	public static void AudioTo(GameObject target, float volume, float pitch, float time)
	{
		if (!target.audio) return;
		AudioSource source = target.audio;
		float v0 = source.volume, p0 = source.pitch;
		Run(target, time, 0f, f => { source.volume = Mathf.Lerp(v0, volume, f); source.pitch = Mathf.Lerp(p0, pitch, f); });
	}
}

public enum LeanTweenType { linear, easeOutQuad, easeInQuad, pingPong, clamp }

public static class LeanTween
{
	/// <summary>Scales the object to "to" over time; options: "repeat" count, "loopType" pingPong, "useEstimatedTime" (real time).</summary>
	public static void scale(GameObject gameObject, Vector3 to, float time, object[] optional)
	{
		Hashtable o = iTween.Hash(optional);
		Vector3 from = gameObject.transform.localScale;
		Transform t = gameObject.transform;
		iTween.Run(gameObject, time, 0f, f => t.localScale = Vector3.Lerp(from, to, f),
			o.ContainsKey("repeat") ? Convert.ToInt32(o["repeat"]) - 1 : 0,
			o.ContainsKey("loopType") && (LeanTweenType)o["loopType"] == LeanTweenType.pingPong,
			o.ContainsKey("useEstimatedTime") && (bool)o["useEstimatedTime"]);
	}
}
