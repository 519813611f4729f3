// Stand-in for iTween: builds its argument tables and moves a material's alpha, a rotation and the
// screen fade over time (game time, or real time with "ignoretimescale"), once or ping-pong.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	/// <summary>The alpha of the screen fade, and whether this scene has made it.</summary>
	internal static float fade;
	internal static bool added;

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	static object Arg(Hashtable args, string key)
	{
		foreach (DictionaryEntry e in args)
			if (string.Equals((string)e.Key, key, StringComparison.OrdinalIgnoreCase)) return e.Value;
		return null;
	}

	static float Number(Hashtable args, string key, float otherwise) => Arg(args, key) is object v ? Convert.ToSingle(v) : otherwise;

	/// <summary>Runs set(t) with t from 0 to 1 over the "time" argument, or back and forth with looptype pingPong.</summary>
	static void Run(object target, string kind, Hashtable args, Action<float> set)
	{
		float duration = Number(args, "time", 1), elapsed = 0;
		bool pingPong = string.Equals(Arg(args, "looptype") as string, "pingPong", StringComparison.OrdinalIgnoreCase);
		Engine.Animate(target, kind, Arg(args, "ignoretimescale") is bool real && real, dt =>
		{
			if (target is GameObject go && !go) return false;
			elapsed += dt;
			float phase = duration <= 0 ? 1 : elapsed / duration;
			if (!pingPong) { set(Math.Min(phase, 1)); return phase < 1; }
			phase %= 2;
			set(phase <= 1 ? phase : 2 - phase);
			return true;
		});
	}

	/// <summary>Moves the alpha of go's material colour to "amount".</summary>
	public static void FadeTo(GameObject target, Hashtable args)
	{
		var material = target.renderer.material;
		float from = material.color.a, to = Number(args, "amount", 0);
		Run(target, "fade", args, t => material.color = new Color(material.color.r, material.color.g, material.color.b, Mathf.Lerp(from, to, t)));
	}

	/// <summary>Turns go to "rotation", or to the angles "x", "y", "z" given (the others stay).</summary>
	public static void RotateTo(GameObject target, Hashtable args)
	{
		Quaternion from = target.transform.rotation;
		Vector3 to = Arg(args, "rotation") is Vector3 r ? r : target.transform.eulerAngles;
		if (!(Arg(args, "rotation") is Vector3))
		{
			to.x = Number(args, "x", to.x);
			to.y = Number(args, "y", to.y);
			to.z = Number(args, "z", to.z);
		}
		Quaternion goal = Quaternion.Euler(to.x, to.y, to.z);
		Run(target, "rotate", args, t => target.transform.rotation = Quaternion.Lerp(from, goal, t));
	}

	public static void CameraFadeAdd()
	{
		if (!added) fade = 0;
		added = true;
	}

	public static void CameraFadeTo(Hashtable args)
	{
		float from = fade, to = Number(args, "amount", 0);
		Run(typeof(iTween), "camera", args, t => fade = Mathf.Lerp(from, to, t));
	}

	public static void CameraFadeFrom(Hashtable args)
	{
		float from = Number(args, "amount", 1);
		fade = from;
		Run(typeof(iTween), "camera", args, t => fade = Mathf.Lerp(from, 0, t));
	}
}
