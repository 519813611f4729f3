/*
 * Spends saved cash on one event_b level, capped at 10; when cash is short it calls labels.fading
 * instead.
 */
using UnityEngine;

public class event_b : MonoBehaviour {

public int cost;
public labels labels;
public notenaf not_enough;

	public void OnClick () {
	
	// At level 0 the price is 10000, and at level 4 it is 50000.
	cost=10000*(1+PlayerPrefs.GetInt("event_b_level"));
	
	if(PlayerPrefs.GetInt("cash")>=cost)
	{
	if(PlayerPrefs.GetInt("event_b_level")<10)
	{
	PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")-cost);
	PlayerPrefs.SetInt("event_b_level",PlayerPrefs.GetInt("event_b_level")+1);
	StartCoroutine(not_enough.Plej());
	
	labels.Refresz();
	}
	}
	else
	labels.fading();
	
	}
	
}
