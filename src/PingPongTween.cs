/*
 * Static coroutines that tween a GameObject to a value and back, so callers must run them with
 * StartCoroutine. AlphaTween also enables the object's UIPanel while it runs and disables it once
 * the return fade has had time to finish.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class PingPongTween : UnityEngine.MonoBehaviour
{
	public PingPongTween()
	{
	}

	public static IEnumerator AlphaTween(GameObject co, float czasTweenu, float odstep, float to, float from)
	{
		((UIPanel)co.GetComponent(typeof(UIPanel))).enabled = true;
		TweenAlpha.Begin(co, czasTweenu, to);
		// odstep is counted from the start of the first tween, so a value shorter than czasTweenu
		// starts the return fade early.
		yield return new WaitForSeconds(odstep);
		TweenAlpha.Begin(co, czasTweenu, from);
		yield return new WaitForSeconds(czasTweenu);
		((UIPanel)co.GetComponent(typeof(UIPanel))).enabled = false;
	}

	public static IEnumerator SizeTween(GameObject co, float czasTweenu, float odstep, Vector3 to, Vector3 from)
	{
		TweenScale.Begin(co, czasTweenu, to);
		yield return new WaitForSeconds(odstep);
		TweenScale.Begin(co, czasTweenu, from);
	}

	public virtual void Main()
	{
	}
}
