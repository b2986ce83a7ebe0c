// Stand-in for the iTween library (not served by a registry): a small working replacement of the
// calls the scripts make. Each tween waits "delay" seconds, then moves its value to the target over
// "time" seconds; "easetype" is accepted and the motion is linear.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	bool scale;
	Hashtable args;
	Hashtable from;
	float begin;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
		{
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Launch(target, args, false);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Launch(target, args, true);
	}

	public static void FadeTo (GameObject target, Hashtable args)
	{
		Launch(target, args, false);
	}

	static void Launch (GameObject target, Hashtable args, bool scale)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.scale = scale;
		tween.args = args;
		tween.begin = Time.time + Number(args, "delay");
	}

	static float Number (Hashtable args, string key)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : 0;
	}

	void Update ()
	{
		if (args == null || Time.time < begin)
		{
			return;
		}
		if (from == null)
		{
			from = new Hashtable();
			foreach (string key in new[] { "x", "y", "alpha" })
			{
				if (args.ContainsKey(key))
				{
					from[key] = Value(key);
				}
			}
		}
		float time = Number(args, "time");
		float step = time > 0 ? Math.Min(1, (Time.time - begin) / time) : 1;
		foreach (string key in from.Keys)
		{
			Value(key) = (float)from[key] * (1 - step) + Number(args, key) * step;
		}
		if (step >= 1)
		{
			args = null;
		}
	}

	ref float Value (string key)
	{
		if (key == "alpha")
		{
			return ref guiTexture.color.a;
		}
		ref Vector3 vector = ref (scale ? ref transform.localScale : ref transform.position);
		return ref (key == "x" ? ref vector.x : ref vector.y);
	}
}
