/*
 * With czy_schowac set, a click fades the panel out over 0.5 seconds and then disables it;
 * otherwise the click enables the panel and fades it in.
 */
using UnityEngine;
using System.Collections;

public class panelpokasz : MonoBehaviour {

public GameObject panel;
public bool czy_schowac;

	public IEnumerator OnClick () {
	if(czy_schowac)
	{
	TweenAlpha.Begin(panel,0.5f,0);
    yield return new WaitForSeconds(0.5f);
    panel.GetComponent<UIPanel>().enabled=false;
	}
	else
	{
	panel.GetComponent<UIPanel>().enabled=true;
	TweenAlpha.Begin(panel,0.5f,1);
	}
	
	}
}
