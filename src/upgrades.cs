/*
 * When clicked, adds mainSteering's czas to the saved time_played total, truncating the sum to an
 * int. It then fades the camera out and loads the upgrades scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class upgrades : MonoBehaviour {
	
	public mainSteering mainSteering;
	
	public virtual IEnumerator OnClick () {
		PlayerPrefs.SetInt("time_played", (int)(PlayerPrefs.GetInt("time_played") + this.mainSteering.czas));
		iTween.CameraFadeAdd();
		iTween.CameraFadeTo(new Hashtable() {
				{"amount", 1},
				{"time", 0.5f},
				{"ignoretimescale", true}
			});
		// WaitForSeconds uses scaled time, so timeScale is reset to 1 first. Otherwise a paused
		// game would never reach the scene load.
		Time.timeScale = 1;
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("upgrades");
	}
	
	public virtual void Main() {
	}
	
}
