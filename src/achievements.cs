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

	/// <summary>
	/// Totals load before passed flags, so Sprawdzacz skips achievements already earned.
	/// AktualizujWartosci runs at once and then every 2 s.
	/// </summary>
	public virtual void Start()
	{
		zagrania = PlayerPrefs.GetInt("total_plays");
		near_missy_ogolem = PlayerPrefs.GetInt("total_misses");
		dystans_ogolem = PlayerPrefs.GetInt("total_distance");
		wynik_ogolem = PlayerPrefs.GetInt("total_score");
		InvokeRepeating("AktualizujWartosci", 0f, 2f);
		PrzypiszZaliczenia();
		Sprawdzacz();
	}

	/// <summary>
	/// Marks and saves each unearned achievement whose stat passes. iloscZdobytych counts only
	/// those earned in this call.
	/// </summary>
	public virtual void Sprawdzacz()
	{
		iloscZdobytych = 0;
		int num = 0;
		int dist = 0;
		while (num < Acziwmenty.Length)
		{
			if (Acziwmenty[num].zaliczony == 0)
			{
				typy val = Acziwmenty[num].typ;
				if (val == typy.dystans)
				{
					dist = dystans;
				}
				else
				{
					if (val == typy.wynik)
					{
						dist = wynik;
					}
					else
					{
						if (val == typy.zagrania)
						{
							dist = zagrania;
						}
						else
						{
							if (val == typy.near_missy)
							{
								dist = near_missy;
							}
							else
							{
								if (val == typy.near_missy_ogolem)
								{
									dist = near_missy_ogolem;
								}
								else
								{
									if (val == typy.dystans_ogolem)
									{
										dist = dystans_ogolem;
									}
									else
									{
										if (val == typy.wynik_ogolem)
										{
											dist = wynik_ogolem;
										}
									}
								}
							}
						}
					}
				}
				// The test is strict, so a stat exactly equal to prefValue does not pass.
				if (dist > Acziwmenty[num].prefValue)
				{
					Debug.Log("Achievement " + Acziwmenty[num].name + " zaliczony! +" + Acziwmenty[num].points.ToString() + " punktow.");
					// The flag key is name + "_passed", so achievement names must be unique.
					PlayerPrefs.SetInt(Acziwmenty[num].name + "_passed", 1);
					Acziwmenty[num].zaliczony = 1;
					iloscZdobytych++;
				}
			}
			num++;
		}
	}

	/// <summary>
	/// Clears only the saved flags. The in-memory zaliczony values stay until PrzypiszZaliczenia
	/// runs.
	/// </summary>
	public virtual void ResetujAcziwmenty()
	{
		int num = 0;
		while (num < Acziwmenty.Length)
		{
			PlayerPrefs.SetInt(Acziwmenty[num].name + "_passed", 0);
			num++;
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
		dystans_ogolem = PlayerPrefs.GetInt("total_distance") + dystans * mainSteering.playing;
		wynik_ogolem = PlayerPrefs.GetInt("total_score") + wynik * mainSteering.playing;
		near_missy_ogolem = PlayerPrefs.GetInt("total_misses") + near_missy * mainSteering.playing;
		Sprawdzacz();
	}

	public virtual void PrzypiszZaliczenia()
	{
		int num = 0;
		while (num < Acziwmenty.Length)
		{
			// A missing key reads as 0, meaning not passed.
			Acziwmenty[num].zaliczony = PlayerPrefs.GetInt(Acziwmenty[num].name + "_passed");
			num++;
		}
	}

	public virtual void Main()
	{
	}
}
