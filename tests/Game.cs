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
	protected mainSteering Load(bool firstLaunch = false)
	{
		if (!firstLaunch) PlayerPrefs.SetInt("the_first_play", 1);
		Host.Start(server, 7);
		return Ship;
	}

	protected static mainSteering Ship => Get<mainSteering>("vehicle");
	protected static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
	protected static string Do(string command) => Host.Do(command);
	protected static void Wait(float seconds) => Engine.Run(seconds);

	/// <summary>Starts a run from the menu and flies straight until it has begun.</summary>
	protected mainSteering Fly()
	{
		var ms = Load();
		Wait(1);
		Do("tilt 0 0 -1");
		Ship.StartCoroutine(ms.StartGry());
		Wait(2.5f);
		return ms;
	}

	public void Dispose()
	{
		Assert.Empty(Engine.errors);
		File.Delete(prefs);
	}
}
