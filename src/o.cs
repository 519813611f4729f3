/*
 * On click, fades panel's alpha to 1 over 0.2 s, fades it back to 0 starting 0.8 s after the
 * click, then hides it.
 */
using System;
using UnityEngine;

[System.Serializable]
public class o : UnityEngine.MonoBehaviour
{
	public GameObject panel;

	public o()
	{
	}

	public virtual void OnClick()
	{
		StartCoroutine_Auto(PingPongTween.AlphaTween(panel, 0.2f, 0.8f, 1f, 0));
	}

	public virtual void Main()
	{
	}
}
