/*
 * Tests of a run from start to end: the first-launch tutorial, tilt steering and scoring, obstacle
 * spawning, near-miss combos, what a crash records, pause, restart with headstarts, exit to the
 * menu and the round trip to the shop.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Scene "gra": starting, flying and ending a run.</summary>
public class RunTests : Game
{
	[Fact]
	public void First_launch_asks_the_name_teaches_tilting_and_starts_the_first_run()
	{
		var ms = Load(firstLaunch: true);
		Wait(1.5f);
		Assert.True(Shown("first_startup_panel"));
		Assert.False(Shown("Start_Panel"));
		Do("type yourname Ala");
		Do("send firstRun NameSet");
		Wait(2.5f);
		Assert.Equal("Ala", PlayerPrefs.GetString("yourname"));
		Assert.True(Shown("tutorial1"));
		Wait(3);
		// Tilting left, then right, then level completes the tutorial; the run itself begins only
		// about 16.5 s later.
		Do("tilt -0.3 0 -1");
		Wait(0.5f);
		Do("tilt 0.3 0 -1");
		Wait(0.5f);
		Do("tilt 0 0 -1");
		Assert.Equal(0, ms.playing);
		Wait(16.5f);
		Assert.Equal(1, ms.playing);
		Assert.Equal(1, Pref("total_plays"));
		Assert.Equal(1, Pref("the_first_play"));
	}

	[Fact]
	public void The_start_button_starts_a_run()
	{
		var ms = Load();
		Wait(1);
		Assert.Equal(0, ms.playing);
		Do("click start");
		Wait(0.1f);
		Assert.Equal(1, ms.playing);
		Assert.False(Shown("Start_Panel"));
		Assert.Equal(1, Pref("total_plays"));
	}

	[Fact]
	public void Tilt_steers_pitch_scores_and_the_world_moves_on()
	{
		var ms = Load();
		Wait(0.5f);
		// Gravity (0, -0.5, -0.866) is a 30° pitch with no roll; an x of 0.3 adds a tilt to the
		// right.
		Do("tilt 0 -0.5 -0.866");
		Do("click start");
		Wait(2.2f);
		ms.CancelInvoke("Rez");
		double speed = ms.fwd_speed;
		Do("tilt 0.3 -0.5 -0.866");
		Wait(1);
		float x = ms.transform.position.x;
		Assert.True(x > 20, "tilting right moves right: " + x);
		Assert.InRange(GameObject.Find("UI").transform.eulerAngles.y, 300, 359);
		Assert.InRange(GameObject.Find("game_camera").transform.localEulerAngles.z, 270, 359);
		Do("tilt -0.3 -0.5 -0.866");
		Wait(1);
		Assert.True(ms.transform.position.x < x - 20);
		// (0, -0.26, -0.966) is about a 15° pitch, which the label is expected to show as High
		// Speed.
		Do("tilt 0 -0.26 -0.966");
		Wait(1);
		Assert.StartsWith("High Speed! +", Do("show tp_label"));
		int before = ms.score;
		Do("tilt 0 -0.5 -0.866");
		Wait(0.2f);
		Assert.True(ms.score > before);
		Assert.True(ms.fwd_speed > speed);
		Assert.Equal("Distance: " + ms.distance.ToString("f1"), Do("show distance_label"));
		Assert.Equal("Score: " + ms.score, Do("show score_label"));
		Assert.True(GameObject.FindGameObjectsWithTag("points").Length > 0);
		Assert.True(GameObject.Find("path_node_19") != null && GameObject.Find("b_path_node_19") != null);
		// The path is expected to have 200 segments, so 201 counts its points.
		Assert.Equal(201, Get<SplineMesh>("spline_path").segmentCount + 1);
		Assert.True(GameObject.Find("plane(Clone)") != null);
	}

	[Fact]
	public void Obstacles_spawn_ever_faster()
	{
		var ms = Load();
		Wait(0.5f);
		Do("click start");
		Wait(6.5f);
		// rez_freq must fall below 0.3 − 0.0085 = 0.2915 within 6.5 s of the start.
		Assert.True(ms.rez_freq < 0.3f - 0.0085f, "rez_freq " + ms.rez_freq);
		Assert.True(GameObject.FindGameObjectsWithTag("Obstacle").Length > 10);
	}

	[Fact]
	public void Near_misses_build_a_combo_and_a_graze_breaks_it()
	{
		var ms = Fly();
		// Obstacles 8 to either side pass the ship without contact, and each counts as a near
		// miss.
		Ahead(ms.obstacle.gameObject, 8, 30);
		Ahead(ms.obstacle.gameObject, -8, 62);
		Wait(1.1f);
		Assert.Equal(2, ms.combo_value);
		Assert.Equal(2, ms.near_miss_count);
		Assert.Equal("Near Miss x 2", Do("show miss_label"));
		// A 100-deep obstacle at x 8 beside the ship is grazed by the right tilt: the run goes on,
		// but the combo resets.
		Ahead(ms.obstacle.gameObject, 8, 0, depth: 100);
		Do("tilt 0.3 0 -1");
		Wait(0.2f);
		Assert.Equal(1, ms.playing);
		Assert.Equal(0, ms.combo_value);
		Assert.Equal("Combo lost", Do("show miss_label"));
	}

	[Fact]
	public void A_combo_ends_2_2_seconds_after_the_last_miss()
	{
		var ms = Fly();
		Ahead(ms.obstacle.gameObject, 8, 30);
		// The combo is still 1 two seconds after the miss and 0 by three, in line with a 2.2 s
		// window.
		Wait(2);
		Assert.Equal(1, ms.combo_value);
		Wait(1);
		Assert.Equal(0, ms.combo_value);
		Assert.False(ms.isCombo);
	}

	[Fact]
	public void A_crash_ends_the_run_into_cash_totals_tables_and_the_server()
	{
		var ms = Fly();
		Wait(1);
		// The plays before the crash are counted so that only this run's posts are searched.
		int plays = server.Plays.Count;
		Crash();
		Assert.Equal(0, ms.playing);
		Assert.True(ms.isGameover);
		Assert.True(Shown("gameover_panel"));
		Assert.Equal(ms.distance.ToString("f1"), Do("show and_flew"));
		Assert.Equal(ms.score + "V$", Do("show amount_cash"));
		Assert.Equal(ms.score, Pref("cash"));
		Assert.Equal(ms.score, Pref("total_score"));
		Assert.Equal((int)ms.distance, Pref("total_distance"));
		// With no name set, the entry is expected to read >yourname.
		Assert.Equal("1. " + ms.score + " - >yourname", Do("show score_0"));
		Assert.Equal("1. " + (int)ms.distance + " - >yourname", Do("show dist_0"));
		var score = new System.Collections.Generic.KeyValuePair<string, string>("score", ms.score.ToString());
		// The play post reaches the server only after a short wait.
		Wait(0.1f);
		Assert.Contains(server.Plays.Skip(plays), p => p.Contains(score));
	}

	[Fact]
	public void The_back_key_pauses_and_the_resume_button_resumes()
	{
		var ms = Fly();
		Do("key Escape");
		Wait(0.1f);
		Assert.Equal(1, ms.paused);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("pause_panel"));
		double distance = ms.distance;
		Wait(1);
		Assert.Equal(distance, ms.distance);
		Do("click resume");
		Wait(0.5f);
		Assert.Equal(0, ms.paused);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("pause_panel"));
		Assert.True(ms.distance > distance);
	}

	[Fact]
	public void Restart_after_game_over_begins_a_new_run_using_a_headstart()
	{
		var ms = Fly();
		Crash();
		// Set after the crash so that the restart, not the first run, spends it; its speed of
		// about 500 is checked a second in.
		PlayerPrefs.SetInt("headstart_count", 1);
		Do("click reset");
		Wait(0.2f);
		Assert.Equal(1, ms.playing);
		Assert.False(ms.isGameover);
		Assert.Equal(0, ms.score);
		Assert.Equal(2, Pref("total_plays"));
		Wait(1);
		Assert.Equal(0, Pref("headstart_count"));
		Assert.InRange(ms.fwd_speed, 500, 501);
	}

	[Theory]
	[InlineData(1, 1, 0, 1, 5000)]
	[InlineData(0, 2, 0, 1, 2500)]
	public void The_larger_headstart_goes_first(int big, int small, int bigLeft, int smallLeft, int distance)
	{
		PlayerPrefs.SetInt("headstart2_count", big);
		PlayerPrefs.SetInt("headstart_count", small);
		var ms = Fly();
		Assert.Equal(bigLeft, Pref("headstart2_count"));
		Assert.Equal(smallLeft, Pref("headstart_count"));
		Assert.InRange(ms.fwd_speed, 500, 501);
		// Waiting distance / 500 + 0.5 s (10.5 s for 5000, 5.5 s for 2500) outlasts the headstart
		// at speed 500; speed then sits at 65 + distance / 100, that is 115 or 90.
		Wait(distance / 500f + 0.5f);
		Assert.InRange(ms.fwd_speed, 65 + distance / 100, 66 + distance / 100);
	}

	[Fact]
	public void Exit_to_menu_reloads_the_scene_and_the_back_key_in_the_menu_quits()
	{
		var ms = Fly();
		Do("click exit_to_main");
		Wait(1);
		// The reload destroys the old ship, so Unity's bool conversion gives false; Ship then
		// finds the new one.
		Assert.False(ms);
		Assert.Equal(0, Ship.playing);
		Assert.True(Pref("time_played") >= 2);
		// Pausing freezes time; Escape in the menu is still expected to quit.
		Do("send debugExecutor OnSelectionChange pause");
		Do("key Escape");
		Wait(1);
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Upgrades_button_opens_the_shop_and_back_returns()
	{
		Load();
		Wait(0.5f);
		Do("send debugExecutor OnSelectionChange pause");
		Do("click upgrades");
		Wait(1);
		Assert.Equal(1, Application.loadedLevel);
		// timeScale is set to 0 after each shop load, and back and Escape must still return to
		// scene 0.
		Time.timeScale = 0;
		Do("click back");
		Wait(1);
		Assert.Equal(0, Application.loadedLevel);
		Do("click upgrades");
		Wait(1);
		Time.timeScale = 0;
		Do("key Escape");
		Wait(1);
		Assert.Equal(0, Application.loadedLevel);
	}
}
