/*
 * Raises "rebirth_level" at 10000 per next level like the other upgrades, but only while
 * "shield_module" is 1; otherwise it flashes shield_module_not_panel.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class rebirth : MonoBehaviour {
	
  public int cost;	
  public labels labels;   	
  public notenaf not_enough;  
  public GameObject shield_module_not_panel;
  
  public virtual void OnClick () {

	cost=10000*(1+PlayerPrefs.GetInt("rebirth_level"));
			
	if(PlayerPrefs.GetInt("cash")>=cost)
	{
		// The inner ifs have no braces, so the else belongs to the shield check: at level 10
		// nothing happens, and below 10 without the module the panel shows.
		if(PlayerPrefs.GetInt("rebirth_level")<10)
			if(PlayerPrefs.GetInt("shield_module")==1)
			{
			print("elo");
			PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")-cost);
			PlayerPrefs.SetInt("rebirth_level",PlayerPrefs.GetInt("rebirth_level")+1);
			
			StartCoroutine(not_enough.Plej());
			labels.Refresz();
			} else{
				
				StartCoroutine( PokazPanel() );
				print("elo");
				
			}
	}else{ 
		
	labels. fading();
	}
  }
	
	/// <summary>
	/// The panel fades in over 0.5 s, stays fully visible about 1 s, fades out, and is disabled
	/// only after that fade ends.
	/// </summary>
	public virtual IEnumerator PokazPanel () {
		
		shield_module_not_panel.GetComponent<UIPanel>().enabled=true;
		TweenAlpha.Begin( shield_module_not_panel ,0.5f , 1  );
		yield return new WaitForSeconds (1.5f);
		TweenAlpha.Begin( shield_module_not_panel ,0.5f , 0  );
		yield return new WaitForSeconds (0.5f);
		shield_module_not_panel.GetComponent<UIPanel>().enabled=false;
	}
	
  public virtual void Main () {} 
}
