/*
 * Tests of the daily challenge and the achievements: each loads the menu, swaps in a hand-made
 * challenge or achievement list, plays a run with Fly(loaded: true) and checks the per-day or
 * per-goal prefs.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The daily challenge and the achievements.</summary>
public class ProgressTests : Game
{
	/// <summary>
	/// The suffix the tests expect on per-day pref keys: day of year, an underscore, then the year.
	/// </summary>
	static readonly string today = DateTime.Now.DayOfYear + "_" + DateTime.Now.Year;

	static dailyChallenge Daily(params Challenge[] dailys)
	{
		var daily = Get<dailyChallenge>("dailyChallenge");
		// Replaces the scene's challenge list, so tests call this after Load and before the run
		// they check.
		daily.dailys = dailys;
		return daily;
	}

	[Fact]
	public void A_run_that_meets_a_one_run_goal_completes_the_challenge_and_pays()
	{
		Load();
		Daily(new Challenge { desc = "Fly 100", typ = aleCo.dystans_raz, prefValue = 100, reward = 10000 });
		var ms = Fly(loaded: true);
		Crash();
		Assert.Equal(1, Pref("isDone_" + today));
		// The run meets the goal of 100, so cash holds the run's score plus the 10000 reward.
		Assert.Equal(ms.score + 10000, Pref("cash"));
		Assert.True(Shown("dailyDonePanel"));
	}

	[Fact]
	public void Runs_add_up_for_a_several_runs_goal()
	{
		Load();
		Daily(new Challenge { typ = aleCo.dystans_w_paru, prefValue = 250 });
		var ms = Fly(loaded: true);
		Crash();
		int first = (int)ms.distance;
		Assert.Equal(first, Pref("distance" + today));
		Assert.Equal(0, Pref("isDone_" + today));
		Do("click reset");
		Wait(2.5f);
		ms.CancelInvoke("Rez");
		Crash();
		// The first run falls short of 250 on its own; the second adds its distance to the saved
		// one and completes the challenge.
		Assert.Equal(first + (int)ms.distance, Pref("distance" + today));
		Assert.Equal(1, Pref("isDone_" + today));
	}

	[Fact]
	public void The_progress_shown_is_of_todays_challenge()
	{
		PlayerPrefs.SetInt("distance" + today, 250);
		Load();
		// Challenges are picked by day of year, so the array needs DayOfYear + 1 entries to reach
		// today's index.
		var dailys = new Challenge[DateTime.Now.DayOfYear + 1];
		for (int i = 0; i < dailys.Length; i++) dailys[i] = new Challenge { typ = aleCo.wynik_raz, prefValue = 1000 };
		dailys[DateTime.Now.DayOfYear] = new Challenge { desc = "today", typ = aleCo.dystans_w_paru, prefValue = 1000, reward = 5000 };
		Daily(dailys);
		Wait(0.1f);
		Assert.Equal("today", Do("show goal_daily_label"));
		// 250 saved out of 1000 reads as 25.00%.
		Assert.Equal("Progress 25.00%", Do("show progress_daily_label"));
		Assert.Equal("reward: 5000 V$", Do("show reward_daily_label"));
		Do("click schowajDailyPanel");
		Assert.False(Shown("daily_challenge_panel"));
	}

	static achievements Goals(params Achievement[] goals)
	{
		var ach = Get<achievements>("achievements");
		ach.Acziwmenty = goals;
		return ach;
	}

	[Fact]
	public void A_one_run_score_goal_passes_during_the_run_once()
	{
		PlayerPrefs.SetInt("points_level", 10);
		Load();
		var ach = Goals(new Achievement { name = "score_goal", typ = typy.wynik, prefValue = 1000 });
		var ms = Fly(loaded: true);
		Ahead(ms.points_gameobject, 0, 10);
		// points_level 10 makes the bonus 500 + 10 × 100 = 1500, over the 1000 goal, so the goal
		// passes during the run.
		Wait(2.1f);
		Assert.Equal(1, Pref("score_goal_passed"));
		Assert.Equal(1, ach.Acziwmenty[0].zaliczony);
		Wait(2);
		Assert.Equal(0, ach.iloscZdobytych);
	}

	[Fact]
	public void A_total_distance_goal_counts_the_saved_total_and_this_run_once()
	{
		PlayerPrefs.SetInt("total_distance", 1000);
		Load();
		Goals(new Achievement { name = "far", typ = typy.dystans_ogolem, prefValue = 1600 });
		var ms = Fly(loaded: true);
		Wait(4.5f);
		// The saved 1000 plus this run's 300 to 600 stays under 1600; five more seconds take the
		// total past it.
		Assert.InRange(ms.distance, 300, 600);
		Assert.Equal(0, Pref("far_passed"));
		Wait(5);
		Assert.Equal(1, Pref("far_passed"));
	}
}
