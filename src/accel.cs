/*
 * Spends saved cash on one acceleration level, capped at 10; when cash is short it calls
 * labels.fading instead.
 */
using UnityEngine;

public class accel : MonoBehaviour {

public int cost;
public labels labels;
public notenaf not_enough;

	public void OnClick () {
	
	// Level 2 costs 10000*3 = 30000.
	cost=10000*(1+PlayerPrefs.GetInt("accel_level"));
	
	if(PlayerPrefs.GetInt("cash")>=cost)
	{
	if(PlayerPrefs.GetInt("accel_level")<10)
	{
	PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")-cost);
	PlayerPrefs.SetInt("accel_level",PlayerPrefs.GetInt("accel_level")+1);
	StartCoroutine(not_enough.Plej());
	
	labels.Refresz();
	}
	}
	else
	labels.fading();
	
	}
	
}
