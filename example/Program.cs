// The example host: starts the game server stand-in, builds scene "gra" and plays the player's
// commands from standard input (see README) until their end or Application.Quit.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	/// <summary>A clean engine with the two scenes registered and "gra" loaded.</summary>
	public static void Start(GameServer server, int seed)
	{
		// Reset must come first because it clears the registered scenes, so Register follows it.
		// Register adds "gra" first, which is why Load(0) picks it.
		Engine.Reset(seed);
		Scenes.Register(server);
		Engine.Load(0);
	}

	/// <summary>
	/// The invariant culture makes a command's numbers read with a dot as decimal separator on any
	/// locale.
	/// </summary>
	static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	/// <summary>Runs one command; returns what 'show' prints, else null.</summary>
	public static string Do(string line)
	{
		var w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return null;
		var go = w.Length > 1 ? GameObject.Find(w[1]) : null;
		// Every command except wait, tilt and key takes its second word as an object name, so an
		// unknown name returns here before any case uses go. For example, "show ghost" gives "no
		// object ghost".
		if (w.Length > 1 && w[0] != "wait" && w[0] != "tilt" && w[0] != "key" && go == null) return "no object " + w[1];
		switch (w[0])
		{
			// Runs frames until that much game time has passed. For example, "wait 1" at timeScale
			// 1 is 50 frames of 0.02 s.
			case "wait": Engine.Run(F(w[1])); break;
			case "tilt": Input.acceleration = new Vector3(F(w[1]), F(w[2]), F(w[3])); break;
			// The word must name a KeyCode member. Press makes GetKeyDown true during the next
			// frame only.
			case "key": Input.Press(Enum.Parse<KeyCode>(w[1])); break;
			case "click": go.SendMessage("OnClick"); break;
			// Words from the fourth on are joined again with single spaces into one string
			// argument. With only three words the message is sent with no argument.
			case "send": if (w.Length > 3) go.SendMessage(w[2], string.Join(" ", w.Skip(3))); else go.SendMessage(w[2]); break;
			case "slide": go.GetComponent<UISlider>().sliderValue = F(w[2]); break;
			case "type": go.GetComponent<UILabel>().text = string.Join(" ", w.Skip(2)); break;
			case "show": return Show(go);
			default: return "unknown command " + w[0];
		}
		return null;
	}

	static string Show(GameObject go)
	{
		var c = CultureInfo.InvariantCulture;
		// The first component found in this order decides the output, so an object with both a
		// UILabel and a UIPanel prints only its text.
		if (go.GetComponent<UILabel>() is UILabel l) return l.text;
		if (go.GetComponent<UIPanel>() is UIPanel p) return string.Format(c, "panel enabled={0} alpha={1:0.##}", p.enabled, p.alpha) + (go.GetComponent<UIPanelAlpha>() is UIPanelAlpha a ? string.Format(c, " panelalpha={0:0.##}", a.alpha) : "");
		if (go.GetComponent<UISlider>() is UISlider s) return string.Format(c, "slider {0:0.###}", s.sliderValue);
		if (go.GetComponent<UISprite>() is UISprite sp) return string.Format(c, "sprite alpha={0:0.##} fill={1:0.##} color={2:0.##},{3:0.##},{4:0.##}", sp.alpha, sp.fillAmount, sp.color.r, sp.color.g, sp.color.b);
		if (go.GetComponent<AudioSource>() is AudioSource au) return string.Format(c, "audio volume={0:0.##} playing={1}", au.volume, au.isPlaying);
		if (go.GetComponent<UICheckbox>() is UICheckbox b) return "checkbox " + (b.isChecked ? "on" : "off");
		return go.name + " at " + go.transform.position;
	}

	public static void Main()
	{
		using var server = new GameServer();
		Start(server, Environment.TickCount);
		string line;
		// Stops at the end of input or once Application.Quit has set Engine.quit. Commands that
		// return null print nothing.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			if (Do(line) is string shown) Console.WriteLine(shown);
	}
}
