/*
 * Fades the panel out and returns to the screen that active_panel names: 1 or 2 call PokazStart, 3
 * calls ZnikajHighscoresPanel. It then resets active_panel to czo and disables the panel after 0.5
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class stats_back : MonoBehaviour {

public GameObject panel;
public mainSteering mainSteering;
public int czo;

	public IEnumerator OnClick () {
	TweenAlpha.Begin(panel,0.5f,0);
	
	if(mainSteering.active_panel==1)
	mainSteering.PokazStart();
	else if(mainSteering.active_panel==2)
	mainSteering.PokazStart();
	else if(mainSteering.active_panel==3)
	StartCoroutine(mainSteering.ZnikajHighscoresPanel());
	
	mainSteering.active_panel=czo;
    yield return new WaitForSeconds(0.5f);
	panel.GetComponent<UIPanel>().enabled=false;
	
	}
	
}
