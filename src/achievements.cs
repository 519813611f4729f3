/*
 * Unlocks achievements by comparing current-run and lifetime stats with each entry's prefValue.
 * Each unlock is stored as a name_passed flag in PlayerPrefs. Start loads the lifetime totals and
 * the saved flags and checks once. Every 2 s after that, AktualizujWartosci copies the live run
 * from mainSteering, rebuilds the lifetime totals and checks again. An entry already marked
 * zaliczony is skipped, so it unlocks only once while its flag stays saved.
 */
using System;
using UnityEngine;

[System.Serializable]
public class achievements : UnityEngine.MonoBehaviour
{
	public Achievement[] Acziwmenty;

	public int iloscZdobytych;

	public int near_missy;

	public int zagrania;

	public int wynik;

	public int dystans;

	public int wynik_ogolem;

	public int dystans_ogolem;

	public int near_missy_ogolem;

	public mainSteering mainSteering;

	public achievements()
	{
	}

	public virtual void Start()
	{
		zagrania = PlayerPrefs.GetInt("total_plays");
		near_missy_ogolem = PlayerPrefs.GetInt("total_misses");
		dystans_ogolem = PlayerPrefs.GetInt("total_distance");
		wynik_ogolem = PlayerPrefs.GetInt("total_score");
		// The method is looked up by its name string, so renaming AktualizujWartosci stops these
		// calls without a compile error.
		InvokeRepeating("AktualizujWartosci", 0f, 2f);
		// Flags must load before the first Sprawdzacz, or achievements that were already saved
		// would unlock and log again.
		PrzypiszZaliczenia();
		Sprawdzacz();
	}

	public virtual void Sprawdzacz()
	{
		// Counts only the achievements unlocked by this call, not all achievements ever earned.
		iloscZdobytych = 0;
		int i = 0;
		int wartosc = 0;
		while (i < Acziwmenty.Length)
		{
			if (Acziwmenty[i].zaliczony == 0)
			{
				typy val = Acziwmenty[i].typ;
				if (val == typy.dystans)
				{
					wartosc = dystans;
				}
				else
				{
					if (val == typy.wynik)
					{
						wartosc = wynik;
					}
					else
					{
						if (val == typy.zagrania)
						{
							wartosc = zagrania;
						}
						else
						{
							if (val == typy.near_missy)
							{
								wartosc = near_missy;
							}
							else
							{
								if (val == typy.near_missy_ogolem)
								{
									wartosc = near_missy_ogolem;
								}
								else
								{
									if (val == typy.dystans_ogolem)
									{
										wartosc = dystans_ogolem;
									}
									else
									{
										if (val == typy.wynik_ogolem)
										{
											wartosc = wynik_ogolem;
										}
									}
								}
							}
						}
					}
				}
				// The check is strictly greater: with prefValue 1000, a value of 1000 does not
				// unlock and 1001 does.
				if (wartosc > Acziwmenty[i].prefValue)
				{
					Debug.Log("Achievement " + Acziwmenty[i].name + " zaliczony! +" + Acziwmenty[i].points.ToString() + " punktow.");
					PlayerPrefs.SetInt(Acziwmenty[i].name + "_passed", 1);
					Acziwmenty[i].zaliczony = 1;
					iloscZdobytych++;
				}
			}
			i++;
		}
	}

	public virtual void ResetujAcziwmenty()
	{
		int i = 0;
		while (i < Acziwmenty.Length)
		{
			// Only the saved flags are cleared; zaliczony in memory keeps its value until
			// PrzypiszZaliczenia reloads it.
			PlayerPrefs.SetInt(Acziwmenty[i].name + "_passed", 0);
			i++;
		}
	}

	/// <summary>
	/// Copies the run's values, then checks. The totals are the saved ones, which hold every
	/// finished run, plus the run in progress (playing 1) once.
	/// </summary>
	public virtual void AktualizujWartosci()
	{
		near_missy = mainSteering.near_miss_count;
		wynik = mainSteering.score;
		dystans = (int)mainSteering.distance;
		// With 5000 saved and 300 this run, playing 1 gives 5300 and playing 0 gives 5000.
		dystans_ogolem = PlayerPrefs.GetInt("total_distance") + dystans * mainSteering.playing;
		wynik_ogolem = PlayerPrefs.GetInt("total_score") + wynik * mainSteering.playing;
		near_missy_ogolem = PlayerPrefs.GetInt("total_misses") + near_missy * mainSteering.playing;
		Sprawdzacz();
	}

	public virtual void PrzypiszZaliczenia()
	{
		int i = 0;
		while (i < Acziwmenty.Length)
		{
			// A missing key reads as 0, so an achievement never saved counts as not passed.
			Acziwmenty[i].zaliczony = PlayerPrefs.GetInt(Acziwmenty[i].name + "_passed");
			i++;
		}
	}

	public virtual void Main()
	{
	}
}
