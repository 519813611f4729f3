/*
 * A click hides the panel at once by disabling its UIPanel, with no fade.
 */
using UnityEngine;

public class schowajDailyPanel : MonoBehaviour {

public GameObject panel;

	public void OnClick () {
	panel.GetComponent<UIPanel>().enabled=false;

	}
	
}
