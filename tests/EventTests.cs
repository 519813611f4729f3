/*
 * Tests of pickups and events during a run: each seeds shop levels in PlayerPrefs, starts with
 * Fly, drops a prefab ahead with Ahead, advances time with Wait and then checks the ship's fields,
 * Time.timeScale, prefs or label text.
 */
using UnityEngine;
using Xunit;

/// <summary>Bonuses, random events and the second chance.</summary>
public class EventTests : Game
{
	[Fact]
	public void A_points_bonus_adds_500_plus_100_a_shop_level()
	{
		// Level 3 should give 500 + 3 × 100 = 800, both in the score and in the label.
		PlayerPrefs.SetInt("points_level", 3);
		var ms = Fly();
		int score = ms.score;
		Ahead(ms.points_gameobject, 0, 10);
		Wait(0.3f);
		Assert.Equal(score + 800, ms.score);
		Assert.Equal("+800points!", Do("show bonus_points_label"));
	}

	[Fact]
	public void Slow_motion_halves_time_with_distortion_for_longer_at_higher_levels()
	{
		PlayerPrefs.SetInt("slowmo_level", 5);
		var ms = Fly();
		Ahead(ms.slowmo_gameobject, 0, 10);
		Wait(0.3f);
		Assert.Equal(0.5f, Time.timeScale);
		Assert.Equal(2, ms.slowmotion);
		Assert.True(ms.dis1.enabled && ms.dis2.enabled && ms.dis3.enabled);
		// At level 5 slow motion still holds 2.9 s after pickup and has ended by 3.4 s.
		Wait(2.6f);
		Assert.Equal(0.5f, Time.timeScale);
		Wait(0.5f);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, ms.slowmotion);
		Assert.False(ms.dis1.enabled);
		Assert.StartsWith("sprite alpha=0 ", Do("show disortion_1"));

		// A second pickup 1.5 s after the first keeps time slowed 4 s after the first, past the
		// span of a single pickup.
		Ahead(ms.slowmo_gameobject, 0, 10);
		Wait(1.5f);
		Ahead(ms.slowmo_gameobject, 0, 10);
		Wait(2.5f);
		Assert.Equal(0.5f, Time.timeScale);
		Crash();
		Do("click reset");
		Wait(0.5f);
		// After reset, slow motion must work again in the new run; cancelling Rez stops normal
		// obstacle spawning, as Fly does.
		ms.CancelInvoke("Rez");
		Ahead(ms.slowmo_gameobject, 0, 10);
		Wait(0.3f);
		Assert.Equal(0.5f, Time.timeScale);
	}

	[Fact]
	public void Invulnerability_lets_the_ship_through_obstacles_for_4_s_plus_10_percent_a_level()
	{
		PlayerPrefs.SetInt("immune_level", 5);
		var ms = Fly();
		Ahead(ms.immune_gameobject, 0, 10);
		Wait(0.3f);
		Assert.True(Shown("immune_panel"));
		Crash();
		Assert.Equal(1, ms.playing);
		// The expected span at level 5 is 4 × 1.5 = 6 s, so the panel is still shown 5.8 s after
		// pickup and gone at 6.6 s.
		Wait(5);
		Assert.True(Shown("immune_panel"));
		Wait(0.8f);
		Assert.False(Shown("immune_panel"));
		// A pickup 3 s after the first restarts the span: a crash at 7.5 s is survived, but one
		// about 7 s after the second pickup is not.
		Ahead(ms.immune_gameobject, 0, 10);
		Wait(3);
		Ahead(ms.immune_gameobject, 0, 10);
		Wait(4.5f);
		Crash();
		Assert.Equal(1, ms.playing);
		Wait(2);
		Crash();
		Assert.Equal(0, ms.playing);
	}

	[Theory]
	[InlineData("canyon", "Tunnel of Death", 16)]
	[InlineData("falling", "Total Collapse", 16)]
	[InlineData("darkness", "Pitch-black Night", 12)]
	[InlineData("earthquake", "Earthquake", 13)]
	[InlineData("caminvert", "Inversion", 21.5f)]
	[InlineData("growing", "growing voxels", 16)]
	public void Each_event_plays_and_pays_when_survived(string debugName, string title, float length)
	{
		PlayerPrefs.SetInt("event_module", 1);
		var ms = Fly();
		// Every event but the canyon runs with collisions between layers 9 and 10 turned off; the
		// canyon is survived by flying straight.
		if (debugName != "canyon") Physics.IgnoreLayerCollision(9, 10, true);
		Do("send debugExecutor OnSelectionChange " + debugName);
		Wait(0.5f);
		Assert.True(Shown("inc_event_panel"));
		Assert.StartsWith("Incoming event:", Do("show event_name_label"));
		Wait(3);
		Assert.Equal(title, Do("show event_now_label"));
		Assert.True(Shown("event_now_panel"));
		if (debugName == "darkness") { Wait(4); Assert.True(RenderSettings.fogEndDistance < 200); }
		Wait(length);
		Assert.Equal(1, ms.playing);
		Assert.Equal("+5000 points", Do("show event_points_label"));
		Assert.False(Shown("event_now_panel"));
	}

	[Fact]
	public void Events_come_at_the_event_interval()
	{
		PlayerPrefs.SetInt("event_f_level", 10);
		var ms = Fly();
		Physics.IgnoreLayerCollision(9, 10, true);
		// With event_f_level 10 the interval is 45 s, so no event has begun 42 s after Fly returns
		// and one has by 44 s.
		Assert.Equal(45, ms.event_interval);
		Wait(42);
		Assert.Equal("", Do("show event_now_label"));
		Wait(2);
		Assert.NotEqual("", Do("show event_now_label"));
	}

	[Fact]
	public void The_event_reward_grows_with_the_event_points_upgrade_only()
	{
		PlayerPrefs.SetInt("event_b_level", 20);
		PlayerPrefs.SetInt("event_f_level", 4);
		var ms = Fly();
		int score = ms.score;
		Do("send debugExecutor OnSelectionChange darkness");
		// 14 s covers the 3 s warning and the 12 s darkness; event_b_level 20 lifts the 5000
		// reward to 6000, while event_f_level leaves it unchanged.
		Wait(14);
		Assert.Equal("+6000 points", Do("show event_points_label"));
		Assert.Equal(score + 6000, ms.score);
	}

	[Fact]
	public void A_canyon_wall_crash_saves_the_play_style()
	{
		PlayerPrefs.SetInt("passiveee", 10);
		PlayerPrefs.SetInt("agressiveee", 10);
		var ms = Fly();
		Do("send debugExecutor OnSelectionChange canyon");
		Wait(8);
		Do("tilt -0.3 0 -1");
		Wait(2);
		Assert.Equal(0, ms.playing);
		Assert.Equal(10 + ms.passive, Pref("passiveee"));
		Assert.Equal(10 + ms.agressive, Pref("agressiveee"));
		Assert.True(ms.passive > 0);
	}

	[Fact]
	public void A_shield_gives_one_second_chance_a_run()
	{
		PlayerPrefs.SetInt("shield_count", 2);
		var ms = Fly();
		Wait(1);
		// The first crash spends one of two shields and rewinds the ship over about 1.8 s to a
		// point before the crash.
		Crash();
		double atCrash = ms.distance;
		Assert.Equal(1, ms.playing);
		Assert.True(ms.shield_used);
		Assert.Equal(1, Pref("shield_count"));
		Assert.Equal("x1 shields left", Do("show shield_count"));
		Assert.True(ms.RewindManager.RewindStarted);
		Wait(1.8f);
		Assert.False(ms.RewindManager.RewindStarted);
		Assert.True(ms.distance < atCrash, ms.distance + " after rewind, " + atCrash + " at the crash");
		Assert.Equal(1, ms.playing);
		// A second crash in the same run ends it without spending the other shield.
		Crash();
		Assert.Equal(0, ms.playing);
		Assert.Equal(1, Pref("shield_count"));
	}

	[Fact]
	public void Without_shield_or_rebirth_a_crash_ends_the_run()
	{
		var ms = Fly();
		Crash();
		Assert.Equal(0, ms.playing);
		Assert.False(ms.shield_used);
	}
}
