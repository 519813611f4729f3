/*
 * Switches between four store tabs numbered 1 to 4: each moves the stripes object to that tab's
 * height, shows its label at full alpha and the other three at half, and enables and fades in its
 * panel. Refresh starts FadePanel before updating state, and the coroutine runs to its first yield
 * at once, so it fades out the panel of the tab being left. Start sets state to 0, which matches
 * no FadePanel branch, so the first Refresh fades nothing out. A value outside 1 to 4 fades out
 * the current panel without changing state, so that panel stays enabled.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class store_handler:MonoBehaviour {
	public GameObject stripes;
	/// <summary>
	/// Tab currently shown, 1 to 4; it is 0 only until Start's Refresh(1) runs.
	/// </summary>
	public int state;
	/// <summary>
	/// Heights for stripes on tabs 1 to 4; x stays at -650 and z follows this object.
	/// </summary>
	public float pos_1;
	public float pos_2;
	public float pos_3;
	public float pos_4;
	public GameObject upgrades_label;
	public GameObject power_ups_label;
	public GameObject store_label;
	public GameObject modules_label;
	public GameObject store;
	public GameObject modules;
	public GameObject upgrades;
	public GameObject power_ups;
	public virtual void Start() {
		state = 0;
		Refresh(1);
	}
	public virtual void Refresh(int param) {
		// Choosing the tab already shown skips the fade-out and only reruns the tweens.
		if (param!=state) StartCoroutine(FadePanel());
		if (param==1) {
			TweenPosition.Begin(stripes,0.2f,new Vector3(-650,pos_1,this.transform.position.z));
			TweenAlpha.Begin(upgrades_label,0.2f,1f);
			TweenAlpha.Begin(power_ups_label,0.2f,0.5f);
			TweenAlpha.Begin(store_label,0.2f,0.5f);
			TweenAlpha.Begin(modules_label,0.2f,0.5f);
			upgrades.GetComponent<UIPanel>().enabled = true;
			TweenAlpha.Begin(upgrades,0.2f,1f);
			state = 1;
		}
		else if (param==2) {
			TweenPosition.Begin(stripes,0.2f,new Vector3(-650,pos_2,this.transform.position.z));
			TweenAlpha.Begin(upgrades_label,0.2f,0.5f);
			TweenAlpha.Begin(power_ups_label,0.2f,1f);
			TweenAlpha.Begin(store_label,0.2f,0.5f);
			TweenAlpha.Begin(modules_label,0.2f,0.5f);
			power_ups.GetComponent<UIPanel>().enabled = true;
			TweenAlpha.Begin(power_ups,0.2f,1f);
			state = 2;
		}
		else if (param==3) {
			// Tab 3 moves stripes in 0.1 s, while the other tabs take 0.2 s.
			TweenPosition.Begin(stripes,0.1f,new Vector3(-650,pos_3,this.transform.position.z));
			TweenAlpha.Begin(upgrades_label,0.2f,0.5f);
			TweenAlpha.Begin(power_ups_label,0.2f,0.5f);
			TweenAlpha.Begin(store_label,0.2f,0.5f);
			TweenAlpha.Begin(modules_label,0.2f,1f);
			modules.GetComponent<UIPanel>().enabled = true;
			TweenAlpha.Begin(modules,0.2f,1f);
			state = 3;
		}
		else if (param==4) {
			TweenPosition.Begin(stripes,0.2f,new Vector3(-650,pos_4,this.transform.position.z));
			TweenAlpha.Begin(upgrades_label,0.2f,0.5f);
			TweenAlpha.Begin(power_ups_label,0.2f,0.5f);
			TweenAlpha.Begin(store_label,0.2f,1f);
			TweenAlpha.Begin(modules_label,0.2f,0.5f);
			store.GetComponent<UIPanel>().enabled = true;
			TweenAlpha.Begin(store,0.2f,1f);
			state = 4;
		}
	}
	public virtual IEnumerator FadePanel() {
		if (state==1) {
			TweenAlpha.Begin(upgrades,0.2f,0);
			// The panel is disabled only after its 0.2 s fade has finished, so it stays visible
			// while fading out, and not if its tab was chosen again meanwhile.
			yield return new WaitForSeconds(0.2f);
			if (state!=1) upgrades.GetComponent<UIPanel>().enabled = false;
		}
		else if (state==2) {
			TweenAlpha.Begin(power_ups,0.2f,0);
			yield return new WaitForSeconds(0.2f);
			if (state!=2) power_ups.GetComponent<UIPanel>().enabled = false;
		}
		else if (state==3) {
			TweenAlpha.Begin(modules,0.2f,0);
			yield return new WaitForSeconds(0.2f);
			if (state!=3) modules.GetComponent<UIPanel>().enabled = false;
		}
		else if (state==4) {
			TweenAlpha.Begin(store,0.2f,0);
			yield return new WaitForSeconds(0.2f);
			if (state!=4) store.GetComponent<UIPanel>().enabled = false;
		}
	}
}
