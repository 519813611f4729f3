/*
 * Buys a one-time module under the PlayerPrefs key named by playerpref, storing 1 once it is owned
 * and then fading the shadow object to half alpha over 2 s.
 */
using UnityEngine;

[System.Serializable]
public class modulePurchase : MonoBehaviour {
	
  public int cost;	
  public string playerpref;
  public notenaf not_enough;
  public labels labels;
  public GameObject shadow;
  
  public virtual void OnClick () {
	
	// The else pairs with the cash check, so an owned module ignores clicks and only short cash
	// calls fading.
	if(PlayerPrefs.GetInt(playerpref)!=1)
	if(PlayerPrefs.GetInt("cash")>=cost)
	{
		
		PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")-cost);
		PlayerPrefs.SetInt(playerpref,1);
		
		StartCoroutine(not_enough.Plej());
		
		Start();
		labels.Refresz();
	} else labels.fading();
  }
  
  public virtual void Start () {
	  if(PlayerPrefs.GetInt(playerpref)==1){
		  
		  TweenAlpha.Begin(shadow,2,0.5f);
	  }
  }
  
  public virtual void Main () {} 
}
