/*
 * Posts a finished run to the server as a form. It sends the score, distance, time, fps, near
 * misses and frames from mainSteering, along with skill, play count, device id, OS, alias and
 * local time. The reply or error is only printed.
 */
using UnityEngine;
using System.Collections;

public class submitPlay : MonoBehaviour {

public mainSteering mainSteering;
public statystyki statystyki;
public string URL;

	public submitPlay ()
	{
		URL="https://game-server.example/submitPlay.php";
	}

	public IEnumerator Submit () {
	
   	
    WWWForm form = new WWWForm();
    form.AddField("score",mainSteering.score);
    // Distance and time are cast to int, which drops their fractions.
    form.AddField("distance",(int)mainSteering.distance);
    form.AddField("time",(int)mainSteering.czas);
    form.AddField("uid",SystemInfo.deviceUniqueIdentifier);
    form.AddField("os",SystemInfo.operatingSystem);
    form.AddField("skill",(int)statystyki.skill);
    form.AddField("fps",mainSteering.fps.ToString("f2"));
    // Total play time goes as TimeConverter's h/min/sec text, not as a count of seconds.
    form.AddField("total_time",statystyki.TimeConverter(PlayerPrefs.GetInt("time_played")));
    form.AddField("near_missy",mainSteering.near_miss_count);
	form.AddField("frames",mainSteering.klatki);
	form.AddField("alias",PlayerPrefs.GetString("yourname"));
	form.AddField("total_plays",(int)statystyki.plays);
	form.AddField("time_date",System.DateTime.Now.ToString());
    
	WWW w = new WWW(URL,form);
	    yield return w;
    
	if(w.error!=null) {
	print("sztynks");
	print(w.error);
	w.Dispose();
	}
	else{
	print(w.text);
  	w.Dispose();
  
  }
	}
	
}
