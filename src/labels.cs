/*
 * Drives the upgrade shop screen: Start logs the screen, fades the camera in and calls Refresz,
 * which rebuilds the header, bars, info, cost and count labels from PlayerPrefs. The upgrade and
 * purchase buttons call Refresz after each buy and fading when cash is short, and both paths start
 * the notenaf popup. Escape fades out and loads the "gra" scene through wyjscie.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class labels : MonoBehaviour {
	
  public GameObject immune_bar;
  public GameObject immune_info;
  public GameObject immune_cost;
	
  public GameObject slowmo_bar;
  public GameObject slowmo_info;
  public GameObject slowmo_cost;
	
  public GameObject rate_bar;
  public GameObject rate_info;
  public GameObject rate_cost;
	
  public GameObject bonus_bar;
  public GameObject bonus_info;
  public GameObject bonus_cost;
	
  public GameObject accel_bar;
  public GameObject accel_info;
  public GameObject accel_cost;
	
  public GameObject rebirth_bar;
  public GameObject rebirth_info;
  public GameObject rebirth_cost;
	
  public GameObject event_f_bar;
  public GameObject event_f_info;
  public GameObject event_f_cost;
  
  public GameObject event_b_bar;
  public GameObject event_b_info;
  public GameObject event_b_cost;
  	
  public GameObject header;
  
  /// <summary>
  /// Levels are kept as floats so the division by 10 in Refresz gives a fraction; with ints, level
  /// 3 / 10 would be 0.
  /// </summary>
  public float immune_val;
  public float slowmo_val;
  public float bonus_val;
  public float rate_val;
  public float accel_val;
  public float rebirth_val;
  public float event_f_val;
  public float event_b_val;
  
  /// <summary>
  /// Consumable counts from "headstart_count", "headstart2_count" and "shield_count", shown as
  /// plain numbers.
  /// </summary>
  public int headstart_ilosc;
  public int headstart2_ilosc;
  public int shield_ilosc;
  
  public notenaf not_enough;  	
	
  bool fadingg;	
	
  public UILabel label_1, label_2, label_3 ;
	
  public UILabel headstart_count,headstart2_count,shield_count;
  
  public virtual void Start () {

		if(GoogleAnalytics.instance){
			GoogleAnalytics.instance.LogScreen("Shop Screen");
		}	
	  
	   iTween.CameraFadeAdd();				
		// The fade from black ignores Time.timeScale, so it plays even if time is stopped when the
		// screen opens.
		iTween.CameraFadeFrom(iTween.Hash("amount",1,"time",0.5f,"ignoretimescale",true));
  
	  Refresz();
  }

  public virtual void Update () {
	  
	  if(Input.GetKeyDown(KeyCode.Escape)) StartCoroutine( wyjscie());
  }
  
  /// <summary>
  /// Reads every value again from PlayerPrefs, so it shows whatever a button has just written.
  /// </summary>
  public virtual void Refresz () {
  
  headstart_ilosc=PlayerPrefs.GetInt("headstart_count");
  headstart2_ilosc=PlayerPrefs.GetInt("headstart2_count");
  shield_ilosc=PlayerPrefs.GetInt("shield_count");
			
  immune_val=PlayerPrefs.GetInt("immune_level");
  slowmo_val=PlayerPrefs.GetInt("slowmo_level");
  // Rate reads "freq_level", the key spawn.OnClick raises, and bonus reads "points_level".
  bonus_val=PlayerPrefs.GetInt("points_level");
  rate_val=PlayerPrefs.GetInt("freq_level");
  accel_val=PlayerPrefs.GetInt("accel_level");
  rebirth_val=PlayerPrefs.GetInt("rebirth_level");
  event_f_val=PlayerPrefs.GetInt("event_f_level");
  event_b_val=PlayerPrefs.GetInt("event_b_level");
	
	header.GetComponent<UILabel>().text = PlayerPrefs.GetInt("cash") +" V$";
		
	
	// Bar fill is level / 10: level 4 gives 0.4 and level 10 a full bar.
	immune_bar.GetComponent<UISlider>().sliderValue = immune_val / 10 ;
	slowmo_bar.GetComponent<UISlider>().sliderValue = slowmo_val / 10 ;
	bonus_bar.GetComponent<UISlider>().sliderValue = bonus_val / 10 ;
	rate_bar.GetComponent<UISlider>().sliderValue = rate_val / 10 ;
	accel_bar.GetComponent<UISlider>().sliderValue = accel_val / 10 ;
	rebirth_bar.GetComponent<UISlider>().sliderValue = rebirth_val / 10 ;	
	event_f_bar.GetComponent<UISlider>().sliderValue = event_f_val / 10 ;
    event_b_bar.GetComponent<UISlider>().sliderValue = event_b_val / 10 ;
	
	
	// Most texts add 10% per level (immune level 3 reads "Duration increased by 30%"); bonus adds
	// 100 points per level, and rebirth and event_b show the raw level as a percent.
	immune_info.GetComponent<UILabel>().text = "Duration increased by " + PlayerPrefs.GetInt("immune_level")*10 + "%";
	slowmo_info.GetComponent<UILabel>().text = "Duration increased by " + PlayerPrefs.GetInt("slowmo_level")*10 + "%";
	rate_info.GetComponent<UILabel>().text = "Increased spawn rate by " + PlayerPrefs.GetInt("freq_level")*10 + "%";
	bonus_info.GetComponent<UILabel>().text = "bonus points increased by " + PlayerPrefs.GetInt("points_level")*100 + " points";
	accel_info.GetComponent<UILabel>().text = "acceleration increased by " + PlayerPrefs.GetInt("accel_level")*10 + "%";
	rebirth_info.GetComponent<UILabel>().text = "Increased chance for respawn by " + PlayerPrefs.GetInt("rebirth_level") + "%";
	event_f_info.GetComponent<UILabel>().text = "event frequency increased by " + PlayerPrefs.GetInt("event_f_level")*10 + "%";
	event_b_info.GetComponent<UILabel>().text = "event points increased by " + PlayerPrefs.GetInt("event_b_level") + "%";
	
	
	// The price is (level + 1) * 10000, matching what the level buttons charge, so level 2 shows
	// "30000$".
	immune_cost.GetComponent<UILabel>().text = ((PlayerPrefs.GetInt("immune_level")+1)*10000) + "$";
	slowmo_cost.GetComponent<UILabel>().text = ((PlayerPrefs.GetInt("slowmo_level")+1)*10000) + "$";
	rate_cost.GetComponent<UILabel>().text = ((PlayerPrefs.GetInt("freq_level")+1)*10000) + "$";
	bonus_cost.GetComponent<UILabel>().text = ((PlayerPrefs.GetInt("points_level")+1)*10000) + "$";
	accel_cost.GetComponent<UILabel>().text = ((PlayerPrefs.GetInt("accel_level")+1)*10000) + "$";
	rebirth_cost.GetComponent<UILabel>().text = ((PlayerPrefs.GetInt("rebirth_level")+1)*10000) + "$";
	event_f_cost.GetComponent<UILabel>().text = ((PlayerPrefs.GetInt("event_f_level")+1)*10000) + "$";	
	event_b_cost.GetComponent<UILabel>().text = ((PlayerPrefs.GetInt("event_b_level")+1)*10000) + "$";	
	
	
	
	headstart_count.text = headstart_ilosc + "" ;
    headstart2_count.text = headstart2_ilosc + "" ;
    shield_count.text = shield_ilosc + "" ;
	
	// These checks run after the cost texts are set, so "Max lvl" replaces the price at level 10;
	// the float compare is exact because each value came from an int.
	if(immune_val==10) immune_cost.GetComponent<UILabel>().text ="Max lvl";
	if(slowmo_val==10) slowmo_cost.GetComponent<UILabel>().text ="Max lvl";
	if(bonus_val==10) bonus_cost.GetComponent<UILabel>().text ="Max lvl";
	if(rate_val==10) rate_cost.GetComponent<UILabel>().text ="Max lvl";
	if(accel_val==10) accel_cost.GetComponent<UILabel>().text ="Max lvl";
	if(rebirth_val==10) rebirth_cost.GetComponent<UILabel>().text ="Max lvl";
	if(event_f_val==10) event_f_cost.GetComponent<UILabel>().text ="Max lvl";
	if(event_b_val==10) event_b_cost.GetComponent<UILabel>().text ="Max lvl";
	
  }
  
    /// <summary>
    /// Time.timeScale is set to 1 before the wait because WaitForSeconds counts scaled time and
    /// would never finish while time is stopped; the 0.5 s wait matches the fade, so the scene
    /// loads once the screen is black.
    /// </summary>
    public virtual IEnumerator wyjscie () {
		
		
	iTween.CameraFadeAdd();				
	iTween.CameraFadeTo(iTween.Hash("amount",1,"time",0.5f));
	Time.timeScale = 1;
    yield return new WaitForSeconds(0.5f);
			
	Application.LoadLevel("gra");	
		
	}
	
  /// <summary>
  /// Sets the popup text to "not enough money" before starting notenaf.Plej, which runs on this
  /// component.
  /// </summary>
  public virtual void fading () {
	  if(!fadingg){
	  label_1.text="not";
	  label_2.text="enough";
	  label_3.text="money";
	  StartCoroutine(not_enough.Plej());
	  }
	}		
	

  public virtual void Main () {} 
}
