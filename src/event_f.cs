/*
 * Spends PlayerPrefs "cash" to raise "event_f_level" by one, up to 10, then plays the notenaf
 * popup and redraws the labels; too little cash calls labels.fading instead.
 */
using UnityEngine;

[System.Serializable]
public class event_f : MonoBehaviour {
	
  public int cost;	
  public labels labels;   	
  public notenaf not_enough;  
  
  public virtual void OnClick () {
	// Level 0 costs 10000 and level 3 costs 40000, the same formula labels.Refresz shows as the
	// price.
	cost=10000*(1+PlayerPrefs.GetInt("event_f_level"));
			
	if(PlayerPrefs.GetInt("cash")>=cost)
	{
		// At level 10 the upgrade is maxed, so a click with enough cash does nothing.
		if(PlayerPrefs.GetInt("event_f_level")<10)
		{
			PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")-cost);
			PlayerPrefs.SetInt("event_f_level",PlayerPrefs.GetInt("event_f_level")+1);
			
			StartCoroutine(not_enough.Plej());
			labels.Refresz();
		}	
		
	} else{ 
		
	labels. fading();
	}
	
	
	
  	
  	
  }
  
  public virtual void Main () {} 
}
