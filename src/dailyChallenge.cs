/*
 * Runs one daily challenge, chosen from dailys by day of year, and tracks single-run stats plus
 * totals summed over today's runs. Start loads today's totals and done flag from PlayerPrefs keys
 * that end in day-of-year, underscore, year, so each new day starts from fresh keys. It then fills
 * in the goal, timer, progress and reward labels. AktualizujWartosci adds a finished run,
 * ZapisWartosci saves the totals, and the sprawdzenie coroutine pays the reward once and shows the
 * done panel.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class dailyChallenge : UnityEngine.MonoBehaviour
{
	public Challenge[] dailys;

	public int near_missy_raz;

	public int wynik_raz;

	public int dystans_raz;

	public int wynik_w_paru;

	public int dystans_w_paru;

	public int near_missy_w_paru;

	public int combo;

	public int bonuxy_zebrane;

	public mainSteering mainSteering;

	public string data;

	public int dzien;

	public int variable;

	public int czyZaliczony;

	public UILabel goal_daily_label;

	public UILabel timer_daily_label;

	public UILabel reward_daily_label;

	public UILabel progress_daily_label;

	public UISlider progress_daily_bar;

	public GameObject dailyDonePanel;

	public dailyChallenge()
	{
	}

	public virtual void Start()
	{
		// A missing key reads as 0, which means not yet done today.
		czyZaliczony = PlayerPrefs.GetInt("isDone_" + DateTime.Now.DayOfYear + "_" + DateTime.Now.Year);
		Debug.Log("Zaliczony? " + czyZaliczony);
		// Single-run values start at 0 here, so single-run challenges show 0% progress on the
		// opening screen.
		near_missy_raz = 0;
		wynik_raz = 0;
		dystans_raz = 0;
		near_missy_w_paru = PlayerPrefs.GetInt("misses" + DateTime.Now.DayOfYear + "_" + DateTime.Now.Year);
		dystans_w_paru = PlayerPrefs.GetInt("distance" + DateTime.Now.DayOfYear + "_" + DateTime.Now.Year);
		wynik_w_paru = PlayerPrefs.GetInt("score" + DateTime.Now.DayOfYear + "_" + DateTime.Now.Year);
		dzien = DateTime.Now.DayOfYear;
		// The index is day mod count: day 45 with 7 challenges picks dailys[3]. dailys must not be
		// empty, or the modulo throws.
		aleCo val = dailys[dzien % dailys.Length].typ;
		if (val == aleCo.dystans_raz)
		{
			variable = dystans_raz;
		}
		else
		{
			if (val == aleCo.wynik_raz)
			{
				variable = wynik_raz;
			}
			else
			{
				if (val == aleCo.near_missy_raz)
				{
					variable = near_missy_raz;
				}
				else
				{
					if (val == aleCo.near_missy_w_paru)
					{
						variable = near_missy_w_paru;
					}
					else
					{
						if (val == aleCo.dystans_w_paru)
						{
							variable = dystans_w_paru;
						}
						else
						{
							if (val == aleCo.wynik_w_paru)
							{
								variable = wynik_w_paru;
							}
							else
							{
								if (val == aleCo.combo)
								{
									variable = combo;
								}
								else
								{
									if (val == aleCo.bonuxy_zebrane)
									{
										variable = bonuxy_zebrane;
									}
								}
							}
						}
					}
				}
			}
		}
		data = DateTime.Now.DayOfYear + "_" + DateTime.Now.Year;
		Debug.Log(data + ", " + dzien + " dzien roku.Daily #" + (dzien % dailys.Length).ToString() + ", bo length=" + dailys.Length);
		goal_daily_label.text = dailys[dzien % dailys.Length].desc;
		// At 14:30 local time this shows 9h 29min, counting down to midnight.
		timer_daily_label.text = "time left: " + (23 - DateTime.Now.Hour) + "h " + (59 - DateTime.Now.Minute) + "min";
		// variable 250 against prefValue 1000 shows Progress 25.00% and sets the bar to 0.25.
		progress_daily_label.text = "Progress " + ((float)variable * 1f / ((float)dailys[dzien % dailys.Length].prefValue * 1f) * 100).ToString("f2") + "%";
		progress_daily_bar.sliderValue = (float)variable * 1f / ((float)dailys[dzien % dailys.Length].prefValue * 1f);
		reward_daily_label.text = "reward: " + dailys[dzien % dailys.Length].reward + " V$";
		// A day already completed overrides the computed progress with a full bar.
		if (czyZaliczony == 1)
		{
			progress_daily_label.text = "complete!";
			progress_daily_bar.sliderValue = 1f;
		}
	}

	public virtual IEnumerator sprawdzenie()
	{
		// dzien comes from Start, so this is the same challenge the labels show.
		Challenge dzisiejszy = dailys[dzien % dailys.Length];
		aleCo typ = dzisiejszy.typ;
		if (typ == aleCo.dystans_raz)
		{
			variable = dystans_raz;
		}
		else if (typ == aleCo.wynik_raz)
		{
			variable = wynik_raz;
		}
		else if (typ == aleCo.near_missy_raz)
		{
			variable = near_missy_raz;
		}
		else if (typ == aleCo.near_missy_w_paru)
		{
			variable = near_missy_w_paru;
		}
		else if (typ == aleCo.dystans_w_paru)
		{
			variable = dystans_w_paru;
		}
		else if (typ == aleCo.wynik_w_paru)
		{
			variable = wynik_w_paru;
		}
		else if (typ == aleCo.combo)
		{
			variable = combo;
		}
		else if (typ == aleCo.bonuxy_zebrane)
		{
			variable = bonuxy_zebrane;
		}
		Debug.Log("typ: " + dzisiejszy.typ + ", wartosc: " + variable + ", potrzeba: " + dzisiejszy.prefValue);
		// Reaching the target exactly counts here, unlike in achievements; the done flag makes the
		// reward pay only once.
		if (variable >= dzisiejszy.prefValue && czyZaliczony == 0)
		{
			Debug.Log("Daily " + dzisiejszy.desc + " zaliczony! ");
			czyZaliczony = 1;
			// The reward is added to the cash total saved in PlayerPrefs.
			PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + dzisiejszy.reward);
			PlayerPrefs.SetInt("isDone_" + DateTime.Now.DayOfYear + "_" + DateTime.Now.Year, 1);
			((UIPanel)dailyDonePanel.GetComponent(typeof(UIPanel))).enabled = true;
			// The panel fades in over 1 s and holds. Its fade-out starts 2 s after the fade-in
			// began, and the panel is hidden at 3 s.
			TweenAlpha.Begin(dailyDonePanel, 1f, 1f);
			yield return new WaitForSeconds(2f);
			TweenAlpha.Begin(dailyDonePanel, 1f, 0f);
			yield return new WaitForSeconds(1f);
			((UIPanel)dailyDonePanel.GetComponent(typeof(UIPanel))).enabled = false;
			enabled = false;
		}
	}

	/// <summary>
	/// Copies this run's stats, bonuses collected among them, and adds them to the multi-run
	/// totals; mainSteering calls it once at each game over.
	/// </summary>
	public virtual void AktualizujWartosci()
	{
		near_missy_raz = mainSteering.near_miss_count;
		wynik_raz = mainSteering.score;
		dystans_raz = (int)mainSteering.distance;
		// Each call adds the run to the totals again, so it must be called once per run. The
		// totals stay only in memory until ZapisWartosci saves them.
		dystans_w_paru += dystans_raz;
		wynik_w_paru += wynik_raz;
		near_missy_w_paru += near_missy_raz;
		combo = mainSteering.combo_value;
		bonuxy_zebrane = mainSteering.bonuses_gained;
	}

	public virtual void ZapisWartosci()
	{
		// Only the three totals are saved; combo and bonuses collected are not kept between
		// sessions.
		PlayerPrefs.SetInt("score" + DateTime.Now.DayOfYear + "_" + DateTime.Now.Year, wynik_w_paru);
		PlayerPrefs.SetInt("distance" + DateTime.Now.DayOfYear + "_" + DateTime.Now.Year, dystans_w_paru);
		PlayerPrefs.SetInt("misses" + DateTime.Now.DayOfYear + "_" + DateTime.Now.Year, near_missy_w_paru);
	}

	public virtual void Main()
	{
	}
}
