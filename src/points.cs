/*
 * Spends saved cash on one points level, capped at 10; when cash is short it calls labels.fading
 * instead.
 */
using UnityEngine;

public class points : MonoBehaviour {

public int cost;
public labels labels;
public notenaf not_enough;

	public void OnClick () {
	
	// Level 9 costs 10000*10 = 100000.
	cost=10000*(1+PlayerPrefs.GetInt("points_level"));
	
	if(PlayerPrefs.GetInt("cash")>=cost)
	{
	if(PlayerPrefs.GetInt("points_level")<10)
	{
	PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")-cost);
	PlayerPrefs.SetInt("points_level",PlayerPrefs.GetInt("points_level")+1);
	StartCoroutine(not_enough.Plej());
	
	labels.Refresz();
	}
	}
	else
	labels.fading();
	
	}
	
}
