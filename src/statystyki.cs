/*
 * Builds the stats label from saved totals, with skill as the average score per play, or 0 when
 * there are no plays.
 */
using UnityEngine;

public class statystyki : MonoBehaviour {

public float skill;
private double score;
public float plays;

	public void Start () {

score = PlayerPrefs.GetInt("total_score");
plays = PlayerPrefs.GetInt("total_plays");

skill = plays > 0 ? (float)(score/plays) : 0f;

GetComponent<UILabel>().text = "total distance :"+PlayerPrefs.GetInt("total_distance")+"\ntotal score: "+score+"\ntime played: "+TimeConverter(PlayerPrefs.GetInt("time_played"))+"\nNear misses: "+PlayerPrefs.GetInt("total_misses")+"\nPlays Count: "+plays+"\nSkill: "+skill.ToString("f2");
	}
	
	/// <summary>
	/// Splits seconds into hours, minutes and seconds, so 3725 becomes "1h 2min 5 sec".
	/// </summary>
	public string TimeConverter (int czas)
 {
    var hour = czas/3600;
    czas -= hour*3600;
    var min  = czas/60;
    czas -= min*60;
    var sec  = czas;
	return hour+"h "+min+"min "+sec+" sec";
 
 }

}
