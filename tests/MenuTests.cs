/*
 * Tests of the menu scene outside a run: score and distance tables, renaming, stats, settings,
 * device registration, served notifications, debug commands and menu animations, each driven
 * through the Game helpers' clicks, sends and waits and checked against prefs, panel state or
 * label text.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Scene "gra" around the runs: tables, stats, settings, the server, debug commands and menu effects.</summary>
public class MenuTests : Game
{
	[Fact]
	public void Tables_keep_descending_order_with_a_tie_above_the_older_entry()
	{
		Load();
		Wait(0.1f);
		var scores = Get<highscores>("highscores");
		var dists = Get<best_distances>("best_distances");
		// c and d both score 200 and d is submitted later, so the expected order puts d above c;
		// both tables must keep that same order.
		foreach (var (name, value) in new[] { ("a", 100), ("b", 300), ("c", 200), ("d", 200) })
		{
			scores.SubmitScore(name, value);
			dists.SubmitDistance(name, value);
		}
		foreach (var prefix in new[] { "score_", "dist_" })
			Assert.Equal(new[] { "1. 300 - b", "2. 200 - d", "3. 200 - c", "4. 100 - a" }, Enumerable.Range(0, 4).Select(i => Do("show " + prefix + i)));
		// wynik_ keys hold scores by rank and d_wynik_ keys hold distances, so wynik_0 is the top
		// score 300 and d_wynik_1 the second distance 200.
		Assert.Equal(300, Pref("wynik_0"));
		Assert.Equal(200, Pref("d_wynik_1"));
	}

	[Fact]
	public void The_name_change_renames_the_last_entry_and_tabs_switch_tables()
	{
		var ms = Fly();
		Crash();
		// The crash leaves one entry in each table; the typed name goes to yourname, and both
		// components must rename that entry in their labels and prefs.
		Do("type UIInput_label Bob");
		Do("send vehicle OnSubmit");
		Do("send best_distances OnSubmit");
		Assert.Equal("Bob", PlayerPrefs.GetString("yourname"));
		Assert.EndsWith(" - Bob", Do("show score_0"));
		Assert.EndsWith(" - Bob", Do("show dist_0"));
		Assert.Equal("Bob", PlayerPrefs.GetString("nick_0"));
		Assert.Equal("Bob", PlayerPrefs.GetString("d_nick_0"));

		Do("click highscore_button");
		Assert.Equal(1, Get<UIPanelAlpha>("hajskory").alpha);
		Assert.Equal(1, Get<UIPanelAlpha>("highscore_panel").alpha);
		Do("click klikacz_scores");
		Wait(0.6f);
		Assert.True(Shown("highscore_panel"));
		Assert.False(Shown("distances"));
		Assert.Equal(150, GameObject.Find("box").transform.localPosition.x);
		Do("click klikacz_distances");
		Wait(0.6f);
		Assert.True(Shown("distances"));
		Assert.False(Shown("highscore_panel"));
	}

	[Fact]
	public void Stats_open_from_the_menu_and_close_by_button_or_back_key()
	{
		PlayerPrefs.SetInt("total_score", 3000);
		PlayerPrefs.SetInt("total_plays", 2);
		PlayerPrefs.SetInt("total_distance", 700);
		PlayerPrefs.SetInt("time_played", 3725);
		var ms = Load();
		Wait(0.1f);
		// 3725 s reads as 1h 2min 5 sec (3600 + 120 + 5), and Skill is 3000 score over 2 plays =
		// 1500.00.
		Assert.Equal("total distance :700\ntotal score: 3000\ntime played: 1h 2min 5 sec\nNear misses: 0\nPlays Count: 2\nSkill: 1500.00", Do("show statystyki"));
		Do("click stats");
		Wait(0.6f);
		Assert.True(Shown("stats_panel"));
		Assert.Equal(1, ms.active_panel);
		Do("click stats_back");
		Wait(0.6f);
		Assert.False(Shown("stats_panel"));
		Assert.Equal(0, ms.active_panel);
		Do("click stats");
		Wait(0.1f);
		Do("key Escape");
		Wait(0.6f);
		Assert.False(Shown("stats_panel"));
		Assert.False(Engine.quit);
		Do("click panelpokasz");
		Wait(0.6f);
		Assert.Equal("panel enabled=True alpha=1", Do("show about_panel"));
		// The back button fades the about panel to alpha 0 but leaves it enabled; only the hide
		// button disables it.
		Do("click backFromAbout");
		Assert.Equal("panel enabled=True alpha=0", Do("show about_panel"));
		Do("click panelpokasz_hide");
		Wait(0.6f);
		Assert.False(Shown("about_panel"));
	}

	[Fact]
	public void Settings_set_sensitivity_sound_music_and_axis_invert()
	{
		var ms = Load();
		Wait(0.1f);
		Assert.Equal(0.75f, ms.sensitivity);
		// The two sensitivity sliders are kept equal: moving either one updates the ship, the
		// other slider and the saved float.
		Do("slide sensitivity_bar2 0.4");
		Assert.Equal(0.4f, ms.sensitivity);
		Assert.Equal("slider 0.4", Do("show sensitivity_bar"));
		Assert.Equal(0.4f, PlayerPrefs.GetFloat("sensitivity"));
		Do("slide sensitivity_bar 0.6");
		Assert.Equal(0.6f, ms.sensitivity);
		Assert.Equal("slider 0.6", Do("show sensitivity_bar2"));

		Assert.Equal(1, ms.dzwieki.audio.volume);
		Do("click sounds");
		Assert.Equal(0, Pref("sounds"));
		Assert.Equal(0, ms.dzwieki.audio.volume);
		Do("click music_option");
		Assert.Equal(0, ms.audio_camera.audio.volume);
		// music_option mutes the camera audio; musicToggle then sets music_on to 1 and plays it at
		// full volume with a white icon.
		Do("click musicToggle");
		Assert.Equal(1, Pref("music_on"));
		Assert.Equal("audio volume=1 playing=True", Do("show AudioCamera"));
		Assert.Equal(Color.white, Get<UISprite>("music").color);

		Assert.Equal(1, ms.a_invert);
		Do("click axis_invert");
		Assert.Equal(0, ms.a_invert);
		// With axis inversion off, a 0.3 right tilt at the start still leaves the ship at x 0
		// after one second.
		Do("tilt 0.3 0 -1");
		Do("click start");
		Wait(1);
		Assert.Equal(0, ms.transform.position.x);
	}

	[Fact]
	public void The_device_registers_once_and_on_demand()
	{
		Load();
		Wait(0.1f);
		int registered = server.Registered.Count;
		Assert.Contains(server.Registered.Last(), f => f.Key == "uid" && f.Value == SystemInfo.deviceUniqueIdentifier);
		// A second load must not register again; only GetBetter sends a new registration and sets
		// isRegistered.
		Load();
		Wait(1);
		Assert.Equal(registered, server.Registered.Count);
		Do("send getBetter GetBetter");
		Wait(0.1f);
		Assert.Equal(1, Pref("isRegistered"));
		Assert.Equal(registered + 1, server.Registered.Count);
	}

	[Fact]
	public void A_served_notification_shows_in_the_menu_and_a_click_closes_it()
	{
		var file = Path.GetTempFileName();
		// The line is split on '|', and its first, second and fourth fields are checked as title,
		// description and instruction.
		File.WriteAllText(file, "Hello|Welcome back|open|tap\n");
		Environment.SetEnvironmentVariable("NOTIFICATIONS", file);
		try
		{
			Load();
			Wait(0.1f);
			Assert.True(Shown("notif_panel"));
			Assert.Equal("Hello", Do("show title_label"));
			Assert.Equal("Welcome back", Do("show desc_label"));
			Assert.Equal("tap", Get<notify>("notify").instruction);
			Assert.Equal(1, Pref("notification_0"));
			Do("click notifyClick");
			Wait(0.6f);
			Assert.False(Shown("notif_panel"));
		}
		finally
		{
			// Cleared so that later tests load without a notification file.
			Environment.SetEnvironmentVariable("NOTIFICATIONS", null);
			File.Delete(file);
		}
	}

	[Fact]
	public void Debug_commands_pause_play_and_start_bonuses()
	{
		var ms = Fly();
		Do("send debugExecutor OnSelectionChange pause");
		Assert.Equal(0, Time.timeScale);
		Do("send debugExecutor OnSelectionChange play");
		Assert.Equal(1, Time.timeScale);
		Do("send debugExecutor OnSelectionChange slowmo");
		Assert.Equal(0.5f, Time.timeScale);
		Do("send debugExecutor OnSelectionChange invul");
		Wait(0.1f);
		Assert.True(Shown("immune_panel"));
	}

	[Fact]
	public void Menu_effects_play()
	{
		PlayerPrefs.SetInt("cash", 50000);
		PlayerPrefs.SetInt("shield_module", 1);
		var ms = Load();
		var stripes = Get<UISprite>("disortion");
		var fx = Get<Renderer>("pingpong").material;
		float alphas = 0, fades = 0;
		// 100 frames of 0.02 s sample 2 s of the menu: the stripes must show some alpha, and the
		// pingpong colour must fade by more than 0.2 at some point.
		for (int i = 0; i < 100; i++) { Wait(0.02f); alphas += stripes.alpha; fades = Math.Max(fades, 1 - fx.color.a); }
		Assert.True(alphas > 0);
		Assert.True(fades > 0.2f);
		// With 50000 cash the upgrade counter is expected to read 8.
		Assert.Equal("8", Do("show upgrcount"));
		Assert.True(ms.labelzmiana.enabled);
		Assert.Equal(1, Get<UISprite>("shield").alpha);
		Assert.True(Shown("first_time_notif"));
		Assert.Equal(1, Pref("first_time_notif"));
		Do("send tweener Tweenuj");
		Wait(1);
		Assert.True(Shown("tweener"));
		Wait(2.1f);
		Assert.False(Shown("tweener"));
		Do("click o");
		Wait(0.5f);
		Assert.True(Shown("o_panel"));
		Wait(1);
		Assert.False(Shown("o_panel"));
		Do("click start");
		Wait(2.5f);
		Assert.True(Shown("modulesBehavior"));
		// Once first_time_notif is saved as 1, a reload must leave that object out of the scene.
		Load();
		Wait(0.1f);
		Assert.Null(GameObject.Find("first_time_notif"));
	}
}
