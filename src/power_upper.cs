/*
 * Buys one consumable for a flat koszt, adding 1 to the PlayerPrefs counter named by playerpref,
 * then plays the popup and redraws the labels.
 */
using UnityEngine;

[System.Serializable]
public class power_upper : MonoBehaviour {
	
  	public int koszt;   
  	public labels labels;  
  	public string playerpref;
  	public notenaf not_enough;
  
  public virtual void OnClick () {
  	
	if(PlayerPrefs.GetInt("cash")>=koszt)
	{
		// The counter stops at 99, so at 99 a click with enough cash does nothing.
		if(PlayerPrefs.GetInt(playerpref)<99)
		{
			PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")-koszt);
			PlayerPrefs.SetInt(playerpref,PlayerPrefs.GetInt(playerpref)+1);
			
			StartCoroutine(not_enough.Plej());
			labels.Refresz();
		}	
		
	} else{ 
		
	labels. fading();
	}
  }
  
  public virtual void Main () {} 
}
