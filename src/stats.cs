/*
 * Records czo as mainSteering.active_panel, then enables the panel and fades it in.
 */
using UnityEngine;

public class stats : MonoBehaviour {

public GameObject panel;
public mainSteering mainSteering;
public int czo;

	public void OnClick () {
	mainSteering.active_panel=czo;
	panel.GetComponent<UIPanel>().enabled=true;
	TweenAlpha.Begin(panel,0.5f,1);
	
	}
	
}
