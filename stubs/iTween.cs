// Replacement for iTween (the tweening library): MoveTo, ScaleTo and FadeFrom really tween, frame by frame, after a delay, with easing and ping-pong.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// Only these ease and loop types exist here, while iTween itself has many more, such as
	/// easeOutExpo and LoopType.loop.
	/// </summary>
	public enum EaseType { linear, easeInSine, easeOutSine }

	public enum LoopType { none, pingPong }

	string kind;
	string[] keys;
	Hashtable args;
	float[] from, to;
	float delay, time, elapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, "move", args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, "scale", args);
	}

	// From alpha "a" back to the current one.
	public static void FadeFrom(GameObject target, Hashtable args)
	{
		Launch(target, "fade", args);
	}

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.keys = kind == "fade" ? new[] { "a" } : new[] { "x", "y", "z" };
		tween.args = args;
		tween.delay = Number("delay", args, 0f);
		tween.time = Number("time", args, 1f);
	}

	static float Number(string key, Hashtable args, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

	void Update()
	{
		if ((delay -= Time.deltaTime) > 0f)
		{
			return;
		}
		if (from == null)
		{
			from = Read();
			to = Read();
			for (int i = 0; i < keys.Length; i++)
			{
				(kind == "fade" ? from : to)[i] = Number(keys[i], args, 0f);
			}
		}
		elapsed = Math.Min(elapsed + Time.deltaTime, time);
		float eased = Ease(elapsed / time);
		float[] now = Read();
		for (int i = 0; i < keys.Length; i++)
		{
			if (args.ContainsKey(keys[i]))
			{
				now[i] = from[i] + (to[i] - from[i]) * eased;
			}
		}
		Write(now);
		if (elapsed < time)
		{
			return;
		}
		if (LoopType.pingPong.Equals(args["looptype"]))
		{
			float[] back = from;
			from = to;
			to = back;
			elapsed = 0f;
		}
		else
		{
			gameObject.components.Remove(this);
			destroyed = true;
		}
	}

	float Ease(float t)
	{
		if (EaseType.easeInSine.Equals(args["easetype"]))
		{
			return 1f - (float)Math.Cos(t * Math.PI / 2.0);
		}
		if (EaseType.easeOutSine.Equals(args["easetype"]))
		{
			return (float)Math.Sin(t * Math.PI / 2.0);
		}
		// Without an easetype the motion is linear in this stub, whereas iTween defaults to
		// easeOutExpo.
		return t;
	}

	float[] Read()
	{
		Vector3 v = kind == "move" ? transform.position : transform.localScale;
		return kind == "fade" ? new[] { gameObject.renderer.material.color.a } : new[] { v.x, v.y, v.z };
	}

	void Write(float[] v)
	{
		if (kind == "fade")
		{
			gameObject.renderer.material.color.a = v[0];
		}
		else if (kind == "move")
		{
			transform.position = new Vector3(v[0], v[1], v[2]);
		}
		else
		{
			transform.localScale = new Vector3(v[0], v[1], v[2]);
		}
	}
}
