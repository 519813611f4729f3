/*
 * Runs the first-launch flow. When the saved the_first_play value differs from cyferka, the start
 * panel is disabled and the first-startup panel fades in. Otherwise the start panel fades in and
 * the component disables itself, which stops Update. NameSet stores the typed name and cyferka,
 * then starts a coroutine chain through four tutorial panels. The first panel waits until Update
 * has seen the steering value pass both plus and minus 0.2, and the last panel fades the camera
 * out and starts mainSteering.StartGry.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class firstRun : MonoBehaviour {
	public GameObject first_startup_panel;
	public GameObject start_panel;
	public GameObject daily_challenge_panel;
	public mainSteering mainSteering;
	public GameObject tutorial1;
	public GameObject tutorial2;
	public GameObject tutorial3;
	public GameObject tutorial4;
	public GameObject smartphone;
	public GameObject smartphone2;
	public int cyferka;
	public int checkpoint_l;
	public int checkpoint_r;
	public int canBePassed;
	// Use this for initialization
	public virtual IEnumerator Start () {
		//if the person's now here for the first time play
		if(PlayerPrefs.GetInt("the_first_play") != this.cyferka) {
			//it hides the gui at first
			((UIPanel)this.start_panel.GetComponent(typeof(UIPanel))).enabled = false;
			
			yield return new WaitForSeconds(1);
			//then enables the first gui
			((UIPanel)this.first_startup_panel.GetComponent(typeof(UIPanel))).enabled = true;
			TweenAlpha.Begin(this.first_startup_panel, 2f, 1f);
		}
		//else, starts the game normally.
		else {
			//show only the main stuff
			TweenAlpha.Begin(this.start_panel, 1f, 1f);
			
			//turns off the script
			this.enabled = false;
		}
	}
	
	public virtual void Update () {
		// Eases the z angle toward 90 + dir × 30, so dir 1 aims at 120 degrees. At 60 fps the
		// factor deltaTime × 5 closes about a twelfth of the gap each frame.
		float newAngle = Mathf.Lerp(this.smartphone.transform.localEulerAngles.z, (float)(90 + this.mainSteering.dir * 30f), Time.deltaTime * 5f);
		Vector3 angles = this.smartphone.transform.localEulerAngles;
		angles.z = newAngle;
		this.smartphone.transform.localEulerAngles = angles;
		// checkpoint_l is set once dir is 0.2 or more, and checkpoint_r once dir drops below -0.2.
		// Both flags stay set, so the two tilts can happen in either order.
		if(!(this.mainSteering.dir < 0.2f)) {
			this.checkpoint_l = 1;
		}
		else {
			if(this.mainSteering.dir < -0.2f) {
				this.checkpoint_r = 1;
			}
		}
		// canBePassed becomes 1 only after the first tutorial panel has shown for three seconds.
		// It is cleared here so TutorialSecond starts once, even though the checkpoints stay set.
		if(this.checkpoint_r == 1 && this.checkpoint_l == 1 && this.canBePassed == 1) {
			StartCoroutine(this.TutorialSecond());
			this.canBePassed = 0;
		}
	}
	
	public virtual IEnumerator NameSet () {
		// Reads the typed name from the label on the object named yourname.
		PlayerPrefs.SetString("yourname", ((UILabel)GameObject.Find("yourname").GetComponent(typeof(UILabel))).text);
		
		//hides the first panel
		TweenAlpha.Begin(this.first_startup_panel, 2f, 0f);
		// Waits out the two-second fade before disabling the panel, so it does not vanish halfway.
		yield return new WaitForSeconds(2);
		((UIPanel)this.first_startup_panel.GetComponent(typeof(UIPanel))).enabled = false;
		
		//sets the PlayerPrefs.This present is no longer the first to run
		PlayerPrefs.SetInt("the_first_play", this.cyferka);
		//Shows the next panel
		StartCoroutine(TutorialFirst());
		//googleanalytics code
		if(GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen("Tutorial Started");
		}
	}
	
	public virtual IEnumerator TutorialFirst () {
		((UIPanel)this.tutorial1.GetComponent(typeof(UIPanel))).enabled = true;
		TweenAlpha.Begin(this.tutorial1, 1f, 1f);
		yield return new WaitForSeconds(3);
		this.canBePassed = 1;
	}
	
	public virtual IEnumerator TutorialSecond () {
		TweenAlpha.Begin(this.tutorial1, 1f, 0f);
		yield return new WaitForSeconds(1);
		((UIPanel)this.tutorial1.GetComponent(typeof(UIPanel))).enabled = false;
		
		((UIPanel)this.tutorial2.GetComponent(typeof(UIPanel))).enabled = true;
		
		// Rocks smartphone2 to 25 degrees on x and back in a loop while the second panel shows.
		iTween.RotateTo(this.smartphone2, new Hashtable() {
				{"x", 25},
				{"looptype", "pingPong"},
				{"easetype", "easeInOutCubic"},
				{"time", 1}
			});
		TweenAlpha.Begin(this.tutorial2, 1f, 1f);
		yield return new WaitForSeconds(4);
		StartCoroutine(TutorialThird());
	}
	
	public virtual IEnumerator TutorialThird () {
		TweenAlpha.Begin(this.tutorial2, 1f, 0f);
		yield return new WaitForSeconds(1);
		((UIPanel)this.tutorial2.GetComponent(typeof(UIPanel))).enabled = false;
		
		((UIPanel)this.tutorial3.GetComponent(typeof(UIPanel))).enabled = true;
		TweenAlpha.Begin(this.tutorial3, 1f, 1f);
		yield return new WaitForSeconds(5);
		StartCoroutine(TutorialFourth());
	}
	
	public virtual IEnumerator TutorialFourth () {
		TweenAlpha.Begin(this.tutorial3, 1f, 0f);
		yield return new WaitForSeconds(1);
		((UIPanel)this.tutorial3.GetComponent(typeof(UIPanel))).enabled = false;
		((UIPanel)this.tutorial4.GetComponent(typeof(UIPanel))).enabled = true;
		TweenAlpha.Begin(this.tutorial4, 1f, 1f);
		yield return new WaitForSeconds(4);
		// CameraFadeAdd creates the overlay that CameraFadeTo then drives. Because the fade
		// ignores timeScale, it completes even if time is stopped.
		iTween.CameraFadeAdd();
		iTween.CameraFadeTo(new Hashtable() {
				{"amount", 1},
				{"time", 0.2f},
				{"ignoretimescale", true}
			});
		// The last panel is hidden 0.1 s in, while the 0.2 s fade is already covering the screen.
		yield return new WaitForSeconds(0.1f);
		((UIPanel)this.tutorial4.GetComponent(typeof(UIPanel))).enabled = false;
		StartCoroutine(this.mainSteering.StartGry());
		if(GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen("Tutorial Ended");
		}
	}
	
	public virtual void Main() {
	}
	
}
