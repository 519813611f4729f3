/*
 * Spends PlayerPrefs "cash" to raise "freq_level" by one, up to 10, then plays the popup and
 * redraws the labels; too little cash calls labels.fading.
 */
using UnityEngine;

[System.Serializable]
public class spawn : MonoBehaviour {
	
  public int cost;	
  public labels labels;   	
  public notenaf not_enough;  
  
  public virtual void OnClick () {
	// Level 0 costs 10000 and level 2 costs 30000, the same formula labels.Refresz shows.
	cost=10000*(1+PlayerPrefs.GetInt("freq_level"));
			
	if(PlayerPrefs.GetInt("cash")>=cost)
	{
		if(PlayerPrefs.GetInt("freq_level")<10)
		{
			PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")-cost);
			PlayerPrefs.SetInt("freq_level",PlayerPrefs.GetInt("freq_level")+1);
			
			StartCoroutine(not_enough.Plej());
			labels.Refresz();
		}	
		
	} else{ 
		
	labels. fading();
	}
	
	
	
  	
  	
  }
  
  public virtual void Main () {} 
}
