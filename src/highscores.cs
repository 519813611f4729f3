/*
 * Keeps a score table in two parallel arrays, wyniki and nicki. The table is saved in PlayerPrefs
 * as wynik_i and nick_i and shown in labels named score_i. SubmitScore inserts a score in
 * descending order and stores its slot in lastpos, so OnSubmit can later put the saved player name
 * into that slot.
 */
using UnityEngine;

[System.Serializable]
public class highscores : MonoBehaviour {
	public int highscoresCount;
	public string prefix;
	public int[] wyniki;
	public string[] nicki;
	public int lastpos;
	
	public highscores () {
		this.wyniki = new int[25];
		this.nicki = new string[25];
	}
	
	public virtual void Start () {
		this.prefix = "score_";
		this.LoadHighscores();
		this.RenderHighscores();
	}
	
	public virtual void RenderHighscores () {
		// Each row reads rank, score and name. For example, slot 0 holding 900 shows as "1. 900 -
		// " followed by its name.
		for(int i = 0; i < this.highscoresCount; i++) {
			((UILabel)GameObject.Find(this.prefix + i).GetComponent(typeof(UILabel))).text = ""+(i + 1) + ". " + this.wyniki[i] + " - " + this.nicki[i];
		}
	}
	
	public virtual void SubmitScore (string name, int wynik) {
		int i = 0;
		
		this.lastpos = 23;
		// Stops at the first slot whose score is not above wynik, so a tie goes above the older
		// equal score. For example, scores 900, 500, 300 with wynik 500 give i = 1.
		for(; this.wyniki[i] > wynik; i++) {}
		
		this.PrzesunWdol(i);
		this.wyniki[i] = wynik;
		this.nicki[i] = name;
		
		this.lastpos = i;
		
		this.SaveHighscores();
		this.RenderHighscores();
	}
	
	public virtual void PrzesunWdol (int param) {
		// Moves each entry from param through slot 15 down one place. With param 1, the table 900,
		// 500, 300 becomes 900, 0, 500, 300 before SubmitScore writes the new score into slot 1.
		for(int i = 15; i >= param; i--) {
			this.wyniki[i + 1] = this.wyniki[i];
			this.nicki[i + 1] = this.nicki[i];
		}
		
		this.wyniki[param] = 0;
		this.nicki[param] = "nic";
		
		this.RenderHighscores();
	}
	
	/// <summary>
	/// Replaces the name in the last submitted slot with the saved player name, then saves.
	/// </summary>
	public virtual void OnSubmit () {
		this.nicki[this.lastpos] = PlayerPrefs.GetString("yourname");
		Debug.Log(PlayerPrefs.GetString("yourname"));
		this.SaveHighscores();
		this.RenderHighscores();
	}
	
	public virtual void LoadHighscores () {
		// Only the first 15 slots are loaded, and the others keep their constructor value of 0.
		for(int i = 0; i < 15; i++) {
			this.wyniki[i] = PlayerPrefs.GetInt("wynik_" + i);
			this.nicki[i] = PlayerPrefs.GetString("nick_" + i);
		}
	}
	
	//ZAPIS WYNIKÓW DO PLIKU OGÓLNEGO GRY
	//PlayerPrefs wbrew nazwie wszystko obsługuje
	public virtual void SaveHighscores () {
		for(int i = 0; i < this.highscoresCount; i++) {
			PlayerPrefs.SetInt("wynik_" + i, this.wyniki[i]);
			PlayerPrefs.SetString("nick_" + i, this.nicki[i]);
		}
	}
	
	public virtual void Main() {
	}
	
}
