/*
 * Keeps a descending distance leaderboard in parallel score and name arrays. These are saved under
 * d_wynik_i and d_nick_i PlayerPrefs keys and shown on labels named dist_0, dist_1 and so on.
 * SubmitDistance inserts a score and remembers its slot in lastpos, so that OnSubmit can later
 * replace the name; both then save and redraw.
 */
using System;
using UnityEngine;

[System.Serializable]
public class best_distances : UnityEngine.MonoBehaviour
{
	public int highscoresCount;

	public string prefix;

	public int[] wyniki;

	public string[] nicki;

	public int lastpos;

	public best_distances()
	{
		wyniki = new int[25];
		nicki = new string[25];
	}

	public virtual void Start()
	{
		prefix = "dist_";
		LoadHighscores();
		RenderDistances();
	}

	public virtual void RenderDistances()
	{
		int i = 0;
		while (i < highscoresCount)
		{
			((UILabel)GameObject.Find(prefix + i).GetComponent(typeof(UILabel))).text = (i + 1).ToString() + ". " + wyniki[i] + " - " + nicki[i];
			i++;
		}
	}

	public virtual void SubmitDistance(string name, int wynik)
	{
		int i = 0;
		lastpos = 23;
		// The loop stops at the first score not above the new one. With scores 900, 700, 500, a
		// new 600 goes to index 2, and a tie goes above the older equal entry.
		while (wyniki[i] > wynik)
		{
			i++;
		}
		PrzesunWdol(i);
		wyniki[i] = wynik;
		nicki[i] = name;
		lastpos = i;
		SaveHighscores();
		RenderDistances();
	}

	public virtual void PrzesunWdol(int param)
	{
		// Shifting starts at fixed index 15, so entry 15 moves to 16 and whatever was at 16 is
		// overwritten. The opened slot gets score 0 and name nic until the caller fills it.
		int i = 15;
		while (i >= param)
		{
			wyniki[i + 1] = wyniki[i];
			nicki[i + 1] = nicki[i];
			i--;
		}
		wyniki[param] = 0;
		nicki[param] = "nic";
		RenderDistances();
	}

	/// <summary>
	/// Renames the entry last inserted by SubmitDistance with the stored player name, then saves.
	/// </summary>
	public virtual void OnSubmit()
	{
		nicki[lastpos] = PlayerPrefs.GetString("yourname");
		Debug.Log(PlayerPrefs.GetString("yourname"));
		SaveHighscores();
		RenderDistances();
	}

	public virtual void LoadHighscores()
	{
		// Reads 15 entries; absent keys give 0 and an empty string.
		for (int i = 0; i < 15; i++)
		{
			wyniki[i] = PlayerPrefs.GetInt("d_wynik_" + i);
			nicki[i] = PlayerPrefs.GetString("d_nick_" + i);
		}
	}

	public virtual void SaveHighscores()
	{
		for (int i = 0; i < highscoresCount; i++)
		{
			PlayerPrefs.SetInt("d_wynik_" + i, wyniki[i]);
			PlayerPrefs.SetString("d_nick_" + i, nicki[i]);
		}
	}

	public virtual void Main()
	{
	}
}
