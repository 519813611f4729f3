/*
 * Start checks the saved shield, trail and event module flags, makes the three sprites of each
 * flag equal to 1 fully visible, and sets cosjest. Pokaz acts only when cosjest is 1: it enables
 * the panel, fades it to a random alpha between 0.5 and 0.9 over a second, fades it back out, then
 * disables it.
 */
using UnityEngine;
using System.Collections;

public class modulesBehavior : MonoBehaviour {


public UISprite shield;
public UISprite shield2;
public UISprite shield3;

public UISprite trail;
public UISprite trail2;
public UISprite trail3;

public UISprite @event;
public UISprite event2;
public UISprite event3;
/// <summary>
/// Stays 0 unless Start finds a module flag set to 1.
/// </summary>
public int cosjest;

	public IEnumerator Pokaz () {
	if(cosjest==1)
	{
    gameObject.GetComponent<UIPanel>().enabled=true;
	TweenAlpha.Begin(gameObject,1,Random.Range(0.5f,0.9f));
    yield return new WaitForSeconds(1);
	TweenAlpha.Begin(gameObject,1,0);
    yield return new WaitForSeconds(1);

    gameObject.GetComponent<UIPanel>().enabled=false;
	}
	}

	public void Start () {

	if(PlayerPrefs.GetInt("shield_module")==1)
	{
	shield.alpha=1;
	shield2.alpha=1;
	shield3.alpha=1;
	cosjest =1;
	}
	
	if(PlayerPrefs.GetInt("trail_module")==1)
	{
	trail.alpha=1;
	trail2.alpha=1;
	trail3.alpha=1;
	cosjest=1;
	}
	
	if(PlayerPrefs.GetInt("event_module")==1)
	{
	@event.alpha=1;
	event2.alpha=1;
	event3.alpha=1;
	cosjest=1;
	}
	}

}
