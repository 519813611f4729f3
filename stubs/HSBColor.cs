// Stand-in for the HSBColor helper: a colour by hue, saturation and brightness (0..1 each),
// turned into RGB.
using System;
using UnityEngine;

public struct HSBColor
{
	public float h, s, b, a;

	public HSBColor(float h, float s, float b)
	{
		this.h = h; this.s = s; this.b = b; a = 1;
	}

	public static Color ToColor(HSBColor hsbColor)
	{
		float h = (hsbColor.h % 1 + 1) % 1 * 6, v = hsbColor.b, c = v * hsbColor.s;
		float x = c * (1 - Math.Abs(h % 2 - 1)), m = v - c;
		var (r, g, b) = h < 1 ? (c, x, 0f) : h < 2 ? (x, c, 0f) : h < 3 ? (0f, c, x) : h < 4 ? (0f, x, c) : h < 5 ? (x, 0f, c) : (c, 0f, x);
		return new Color(r + m, g + m, b + m, hsbColor.a);
	}

	public override string ToString() => $"H:{h:F3} S:{s:F3} B:{b:F3}";
}
