using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test plays on a clean engine with its own PlayerPrefs file, through the example's scenes.</summary>
public abstract class Game : IDisposable
{
	protected static readonly GameServer server = new GameServer();
	readonly string prefs = Path.GetTempFileName();

	protected Game()
	{
		File.Delete(prefs);
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
		Engine.Reset(0);
	}

	/// <summary>Loads scene "gra" for a returning player (tutorial done) unless firstLaunch.</summary>
	protected static mainSteering Load(bool firstLaunch = false)
	{
		if (!firstLaunch) PlayerPrefs.SetInt("the_first_play", 1);
		Host.Start(server, 7);
		return Ship;
	}

	protected static mainSteering Ship => Get<mainSteering>("vehicle");
	protected static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
	protected static string Do(string command) => Host.Do(command);
	protected static void Wait(float seconds) => Engine.Run(seconds);
	protected static int Pref(string key) => PlayerPrefs.GetInt(key);
	protected static bool Shown(string panel) => Get<UIPanel>(panel).enabled;

	/// <summary>Starts a run with the menu's button (loading the scene first unless loaded), flying straight, with no obstacles but those a test puts.</summary>
	protected static mainSteering Fly(bool loaded = false)
	{
		var ms = loaded ? Ship : Load();
		Wait(0.5f);
		Do("tilt 0 0 -1");
		Do("click start");
		Wait(2.2f);
		ms.CancelInvoke("Rez");
		return ms;
	}

	/// <summary>An obstacle (or another prefab) x to the side and z ahead of the ship, sized as given once its Start has run.</summary>
	protected static GameObject Ahead(GameObject prefab, float x, float z, float width = 10, float depth = 10)
	{
		var go = (GameObject)UnityEngine.Object.Instantiate(prefab, Ship.transform.position + new Vector3(x, 0, z), Quaternion.identity);
		Engine.Frame();
		if (go.GetComponent<obstacle>() != null) go.transform.localScale = new Vector3(width, 100, depth);
		return go;
	}

	/// <summary>Flies into an obstacle straight ahead.</summary>
	protected static void Crash()
	{
		Ahead(Ship.obstacle.gameObject, 0, 15);
		Wait(0.5f);
	}

	public void Dispose()
	{
		Assert.Empty(Engine.errors);
		File.Delete(prefs);
	}
}
