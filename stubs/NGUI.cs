// Stand-in for the NGUI kit: widgets that keep their values (UILabel, UISprite, UIPanel,
// UIPanelAlpha, UISlider), the checkbox with its saved option (UICheckbox), and the tweens, which
// move a value over real time.
using System;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color { get; set; } = Color.white;
	public float alpha { get => color.a; set { var c = color; c.a = value; color = c; } }
}

public class UILabel : UIWidget
{
	public string text { get; set; } = "";
}

public class UISprite : UIWidget
{
	public float fillAmount { get; set; } = 1;
}

public class UIPanel : MonoBehaviour
{
	public float alpha { get; set; } = 1;
}

public class UIPanelAlpha : MonoBehaviour
{
	public float alpha = 1;
}

public class UISlider : MonoBehaviour
{
	public delegate void OnValueChange(float val);
	public OnValueChange onValueChange;
	/// <summary>Also told of a change, with functionName, as NGUI's event receiver.</summary>
	public GameObject eventReceiver;
	public string functionName = "OnSliderChange";
	float value;

	public float sliderValue
	{
		get => value;
		set
		{
			float v = Mathf.Clamp(value, 0, 1);
			if (v == this.value) return;
			this.value = v;
			onValueChange?.Invoke(v);
			if (eventReceiver != null) eventReceiver.SendMessage(functionName, v);
		}
	}
}

/// <summary>A checkbox with NGUI's saved option: reads keyName at start (checked when unset), saves 1 or 0 whenever set, then tells the receiver.</summary>
public class UICheckbox : MonoBehaviour
{
	public string keyName;
	public GameObject eventReceiver;
	public string functionName = "OnActivate";
	bool isOn;

	public bool isChecked
	{
		get => isOn;
		set
		{
			isOn = value;
			PlayerPrefs.SetInt(keyName, value ? 1 : 0);
			if (eventReceiver != null) eventReceiver.SendMessage(functionName, value);
		}
	}

	public void Start() => isChecked = PlayerPrefs.GetInt(keyName, 1) == 1;
	public void OnClick() => isChecked = !isChecked;
}

static class Tween
{
	/// <summary>Moves a value from where it is to 'to' over duration seconds of real time.</summary>
	internal static void Run<T>(GameObject go, string kind, float duration, Func<T> get, Action<T> set, T to, Func<T, T, float, T> lerp)
	{
		T from = get();
		float elapsed = 0;
		Engine.Animate(go, kind, true, dt =>
		{
			if (!go) return false;
			elapsed += dt;
			set(duration <= 0 ? to : lerp(from, to, elapsed / duration));
			return elapsed < duration;
		});
	}
}

public static class TweenAlpha
{
	/// <summary>The alpha of the panel on go, else of its widget.</summary>
	public static void Begin(GameObject go, float duration, float alpha)
	{
		var panel = go.GetComponent<UIPanel>();
		var widget = go.GetComponent<UIWidget>();
		if (panel != null) Tween.Run(go, "alpha", duration, () => panel.alpha, v => panel.alpha = v, alpha, Mathf.Lerp);
		else if (widget != null) Tween.Run(go, "alpha", duration, () => widget.alpha, v => widget.alpha = v, alpha, Mathf.Lerp);
	}
}

public static class TweenPosition
{
	public static void Begin(GameObject go, float duration, Vector3 pos) =>
		Tween.Run(go, "position", duration, () => go.transform.localPosition, v => go.transform.localPosition = v, pos, Vector3.Lerp);
}

public static class TweenScale
{
	public static void Begin(GameObject go, float duration, Vector3 scale) =>
		Tween.Run(go, "scale", duration, () => go.transform.localScale, v => go.transform.localScale = v, scale, Vector3.Lerp);
}

public static class TweenFOV
{
	public static void Begin(GameObject go, float duration, float to)
	{
		var cam = go.GetComponent<Camera>();
		Tween.Run(go, "fov", duration, () => cam.fieldOfView, v => cam.fieldOfView = v, to, Mathf.Lerp);
	}
}
