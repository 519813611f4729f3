/*
 * Runs one endless-runner session from a single MonoBehaviour: device tilt steers and throttles a
 * ship moving forward, while obstacles, pickups and timed events spawn ahead of it, and near
 * misses, steep tilt, pickups and survived events add to the score. Start loads saved upgrade
 * levels and starts the repeating Rez, Bonus_Rez, Refresh and zmien_trudnosc calls. StartGry or
 * Restart then opens a run: FixedUpdate moves the ship, Update reads pitch, scores and detects
 * near misses, and OnCollisionEnter grazes, grants a second chance or ends the run and saves
 * totals. State is shared through integer flags such as playing, paused, slowmotion and
 * event_indicator, which coroutines switch on and off, so the order of CancelInvoke,
 * InvokeRepeating and flag resets matters. Pause sets timeScale to 0 and slow motion to 0.5, and
 * most waits use scaled time, which is why exits and restarts set timeScale back to 1 before
 * waiting.
 */
using UnityEngine;
using System.Collections;
using System;


/// <summary>
/// Holds all run state in public fields, many of them wired in the Inspector; int flags such as
/// playing and paused are compared with 1 and 0 rather than used as bools, and methods and
/// coroutines of this class read and write them freely.
/// </summary>
[Serializable]
public class mainSteering : MonoBehaviour{
	/// <summary>
	/// Steering gain taken from the two sensitivity sliders; FixedUpdate multiplies it into the
	/// sideways velocity, so a value of 0 leaves the ship unable to steer.
	/// </summary>
	public float sensitivity;
	/// <summary>
	/// Forward speed actually used for movement; Refresh raises it, Headstart sets it to 500 and
	/// then back down, and a rewind overwrites it from RewindManager.
	/// </summary>
	public double fwd_speed;
	/// <summary>
	/// Added to fwd_speed on each Refresh tick and itself grown by derivative, so speed rises
	/// quadratically over a run.
	/// </summary>
	public double fwd_accel;
	public double multiper;
	public double dir;
	public Vector3 accel;
	/// <summary>
	/// 1 while a run is active; distance, tilt scoring, Refresh and zmien_trudnosc act only while
	/// it is 1.
	/// </summary>
	public int playing;
	public int zasieg;
	public int paused;
	public int score;
	/// <summary>
	/// Advanced by fwd_speed × modifier per second; Headstart polls it to end the boost, and it is
	/// submitted as a best distance at game over.
	/// </summary>
	public double distance;
	/// <summary>
	/// Read from the axis_invert preference and multiplied straight into the sideways velocity, so
	/// its magnitude scales steering as well as setting its sign.
	/// </summary>
	public int a_invert;
	public GameObject highscore_label;
	/// <summary>
	/// Pitch relative to calibration, clamped to ±15 in Update; above 5 it earns high-speed points,
	/// and it feeds modifier.
	/// </summary>
	public float angle;
	public GameObject vehicle;
	public Transform obstacle;
	public Vector3 spawnPosition;
	public Camera game_camera;
	public GameObject game_camera_gameObject;
	public GameObject audio_camera;
	public Ray ray_l;
	public Ray ray_r;
	public RaycastHit hit;
	public int isSlowmoInProgress;
	public int isInvulInProgress;
	public float raydist;
	public bool isCombo;
	/// <summary>
	/// Length of the current near-miss streak; each pending near_miss coroutine compares the value
	/// it captured with this to learn whether it is still the latest miss.
	/// </summary>
	public int combo_value;
	public double top_speed;
	public bool shield_used;
	public GameObject miss_label;
	public int bonus_points;
	public GameObject sensitivity_bar;
	public GameObject sensitivity_bar2;
	public bool cd;
	public bool isGameover;
	public string characters = "abcdefghijklmnopqrstuvwxz";
	public int a;
	/// <summary>
	/// 1 normally and 2 during slow motion; doubling the sideways velocity while timeScale is 0.5
	/// keeps the ship's sideways speed per real second unchanged.
	/// </summary>
	public int slowmotion;
	public int near_miss_count;
	/// <summary>
	/// Seconds between Rez calls, starting at 0.3 and lowered by zmien_trudnosc. A new value only
	/// takes effect once Rez is invoked again with it, because InvokeRepeating keeps the interval
	/// it was given.
	/// </summary>
	public float rez_freq;
	public GameObject swiatlo;
	public GameObject points_gameobject;
	public GameObject slowmo_gameobject;
	public GameObject immune_gameobject;
	public GameObject slowmo_timer;
	public GameObject slowmo_progress;
	public GameObject immune_timer;
	public GameObject immune_progress;
	public GameObject fx;
	public Material effectMat;
	public GameObject particle_1;
	public GameObject particle_2;
	public Material blue_fx;
	public Material red_fx;
	public Material orange_fx;
	public int updateInterval = 1;
	public float accum;
	public int frames;
	public float timeleft;
	/// <summary>
	/// Upgrade levels loaded from PlayerPrefs in Start; they scale immunity and slow-motion length,
	/// pickup points, modifier and tilt points, bonus spawn spacing, event spacing and the rebirth
	/// chance.
	/// </summary>
	public float immune_level;
	public float rebirth_level;
	public float accel_level;
	public float slowmo_level;
	public float points_level;
	public float freq_level;
	public float score_level;
	public bool czySzukac;
	public float bonus_manuver;
	/// <summary>
	/// rebirth_level / 10, compared with a roll in 0..10, so the chance of a free second chance is
	/// rebirth_level percent: level 3 gives 0.3, a 3% chance.
	/// </summary>
	public float rebirth_chance;
	public int pos;
	/// <summary>
	/// Points from the current steep-tilt streak; banked into score when pitch falls to 5 or below,
	/// and added once more at game over.
	/// </summary>
	public double tp_points;
	public int min_pos;
	public int max_pos;
	public int dlugosc;
	public int pkt_do_zdobycia;
	/// <summary>
	/// Absolute device pitch at the moment StartGry runs; Update subtracts it so the holding
	/// position counts as level.
	/// </summary>
	public double calibration;
	/// <summary>
	/// 1 + (angle + accel_level) / default_velocity; angle 10 at level 3 gives 1.2. It scales the
	/// shown speed, distance and near-miss points, not the actual forward motion.
	/// </summary>
	public float modifier;
	public GameObject agressive_bar;
	public int allowNextStep = 1;
	public GameObject dzwieki;
	public  AudioClip invulSound;
	public  AudioClip hitSound;
	public  AudioClip nearSound;
	public  AudioClip bonusSound;
	public  AudioClip startSound;
	public UILabel tp_label;
	public UILabel score_label;
	public UILabel distance_label;
	public UILabel speed_label;
	public UILabel UIInput_label;
	/// <summary>
	/// Frame counters for the tilt split: agressive counts frames with pitch above 5 and passive
	/// the rest; both are added to saved totals at game over.
	/// </summary>
	public int passive;
	public int agressive;
	public float character;
	public UIPanel start_panel;
	public UIPanel pause_panel;
	public UIPanel gameover_panel;
	public UIPanel ui_panel;
	public UILabel amount_cash;
	public UILabel and_flew;
	public GameObject bonus_points_label;
	public GameObject equation_label;
	public GameObject UI_gameObject;
	public GameObject gameoverpanel_gameObject;
	public GameObject pause_panel_gameObject;
	public GameObject immune_panel;
	public GameObject slowmo_panel;
	public GameObject near_miss_panel;
	public double default_velocity;
	public float bonus_rez_time;
	public float derivative;
	/// <summary>
	/// Ship position captured on every physics step, even while paused; Rez, Bonus_Rez, RezFalling
	/// and RezGrowing place spawns relative to it.
	/// </summary>
	public Vector3 obecna_pozycja;
	public GameObject second_chance_panel;
	public highscores highscores;
	public UISprite newupgrade;
	public UILabel newupgrade2;
	public UILabel upgrcount;
	public UILabel upgrcount2;
	public GameObject big_cubes;
	public GameObject falling_obstacle;
	public GameObject growing_obstacle;
	public UILabel event_points_label;
	public GameObject event_panel;
	/// <summary>
	/// Which event is running, set by the event coroutines; EndEvent branches on it to undo that
	/// event before paying the reward.
	/// </summary>
	public int event_indicator;
	/// <summary>
	/// Read by the Escape handler in Update to choose which panel to close; ZnikajStatsPanel sets
	/// it to 0 and ZnikajHighscoresPanel to 1.
	/// </summary>
	public int active_panel;
	public GameObject stats_panel;
	public GameObject highscores_panel1;
	public GameObject highscores_panel2;
	public GameObject highscores_panel3;
	public UILabel shield_count;
	public float event_interval;
	public float event_level;
	public UISprite throttle_circle;
	public UILabel throttle_value;
	public disortion disortion;
	public disortion_slowmotion dis1;
	public disortion_slowmotion dis2;
	public disortion_slowmotion dis3;
	public achievements achievements;
	public ParticleSystem sparkles;
	public Spline spline;
	public modulesBehavior modulesBehavior;
	public float distFromSpline;
	public Vector3 pitagorasSpline;
	public GameObject rewind_stripes;
	public RewindManager RewindManager;
	public GameObject left_gradient;
	public GameObject right_gradient;
	public Color light_colour;
	public UILabel event_name_label;
	public UILabel event_timer;
	public UISprite event_progress;
	public GameObject inc_event_panel;
	/// <summary>
	/// Run time in scaled seconds, so it stops while timeScale is 0 and runs at half rate in slow
	/// motion; divided into klatki for fps at game over.
	/// </summary>
	public float czas;
	public UILabel betterGuy_label;
	public UILabel worseGuy_label;
	public GameObject you_label;
	public GameObject you_pic;
	public GameObject inc_highscore_panel;
	public GameObject joint;
	public GameObject daily_challenge_panel;
	public int klatki;
	public double fps;
	/// <summary>
	/// Last event index chosen, so InvokeEvents never picks the same event twice in a row; -1 lets
	/// any event come first.
	/// </summary>
	public int ostatnio_wylosowana;
	public submitPlay submitPlay;
	public dailyChallenge dailyChallenge;
	public UILabel agressiveness_label;
	public UILabel bonuses_gained_label;
	public UILabel events_survived_label;
	public UILabel highspeed_points_label;
	public UILabel top_speed_label;
	public UILabel near_misses_count_label;
	public UILabel pos_in_local_ranking_label;
	public UILabel time_played_label;
	public int bonuses_gained;
	/// <summary>
	/// Private run counters: events_survived and total_tp_points feed the game-over stats, i_invul
	/// and i_slowmo count countdown steps up to 100, and the is_*_inprogress flags mark a countdown
	/// that is running.
	/// </summary>
	int events_survived;
	int total_tp_points;
	int i_invul;
	int i_slowmo;
	int is_slowmo_inprogress;
	int is_invul_inprogress;
	float time_slowmo;
	float time_invul;
	/// <summary>
	/// Handles to the running countdown coroutines, kept so SlowMotion and Immune can stop one and
	/// start a fresh one when the same pickup is taken again.
	/// </summary>
	System.Collections.IEnumerator slowmo_countdown, invul_countdown;
	public GameObject event_now_panel;
	public UILabel event_now_label;
	public best_distances best_distances;
	public UILabel agressive_label;
	public GameObject event_survived_panel;
	public labelzmiana labelzmiana;
		/// <summary>
		/// Runs once per scene load, and so again after wyjscie_do_menu reloads the scene. It loads
		/// upgrade levels and derives rebirth_chance, event_interval (level 10 gives 45 s) and
		/// bonus_rez_time (level 5 gives 3.5 s). It switches off collisions between layer 10 and
		/// layers 9 and 12 until a run starts, and it starts the repeating spawners, which already
		/// work before any run because Rez checks only paused. character is aggro / max(aggro +
		/// pass, 1): 300 and 700 give 0.3, shown as 30.00% / 70.00%, and the max keeps a first
		/// launch with both at 0 from dividing by zero.
		/// </summary>
		public void Start() {if (GoogleAnalytics.instance) {GoogleAnalytics.instance.LogScreen("Init Screen");} Application.targetFrameRate = 45; derivative = 0.001f; shield_used = false; default_velocity = 65; min_pos = -290; max_pos = 270; dlugosc = Mathf.Abs(min_pos) + max_pos; ostatnio_wylosowana = -1; dzwieki.audio.Stop(); rez_freq = 0.3f; event_level = PlayerPrefs.GetInt("event_f_level"); immune_level = PlayerPrefs.GetInt("immune_level"); slowmo_level = PlayerPrefs.GetInt("slowmo_level"); points_level = PlayerPrefs.GetInt("points_level"); accel_level = PlayerPrefs.GetInt("accel_level"); freq_level = PlayerPrefs.GetInt("freq_level"); score_level = PlayerPrefs.GetInt("score_level"); rebirth_level = PlayerPrefs.GetInt("rebirth_level"); rebirth_chance = rebirth_level / 10.0f; event_interval = 50 - (event_level / 2); iTween.FadeTo(fx, new Hashtable() {{"amount", 0}, {"time", 0.001f}, {"ignoretimescale", true}}); isGameover = false; Physics.IgnoreLayerCollision(12, 10, true); isCombo = false; raydist = 6; iTween.CameraFadeAdd(); iTween.CameraFadeFrom(new Hashtable() {{"amount", 1}, {"time", 0.5f}, {"ignoretimescale", true}}); Screen.sleepTimeout = SleepTimeout.NeverSleep; a_invert = PlayerPrefs.GetInt("axis_invert"); multiper = 150; zasieg = 500; Physics.IgnoreLayerCollision(9, 10, true); slowmotion = 1; bonus_rez_time = 4.0f - (freq_level / 10.0f); InvokeRepeating ("Rez", 0, rez_freq); InvokeRepeating ("zmien_trudnosc", 3, 3); InvokeRepeating("Refresh", 0.4f, 0.4f); InvokeRepeating("Bonus_Rez", 2, bonus_rez_time); cd = false; fwd_speed = default_velocity; fwd_accel = 0.1f; particle_1.particleSystem.Stop(); particle_2.particleSystem.Stop(); particle_2.particleSystem.Clear(); particle_1.particleSystem.Clear(); swiatlo.light.color= Color.white; audio_camera.audio.pitch = 0; double aggro = PlayerPrefs.GetInt("agressiveee"); double pass = PlayerPrefs.GetInt("passiveee"); character = (float) ((aggro * 1.0)/Math.Max((aggro + pass) * 1.0, 1)); agressive_bar.GetComponent<UISlider> ().sliderValue = character; agressive_label.text = "agressive " + (character * 100.0f).ToString("f2") + "% / passive " + ((1-character) * 100.0f).ToString("f2") + "%"; CalculateUpgrades(); OnCheckbox();shield_count.text = "x" + PlayerPrefs.GetInt("shield_count")  + " shields left"; UIInput_label.text = "Nice run " + PlayerPrefs.GetString("yourname")  + "!"; if (PlayerPrefs.GetString("yourname") == string.Empty){ Debug.Log("nic! nie ma w miniemiu"); PlayerPrefs.SetString("yourname", ">yourname"); UIInput_label.text = "Nice run " + PlayerPrefs.GetString("yourname")  + "!";}}
	/// <summary>
	/// Moves the ship on each physics step while the run is neither over nor paused. Steering sets
	/// the sideways velocity directly: with sensitivity 0.5, dir 0.3, a_invert 1, multiper 150,
	/// slowmotion 1 and speed 65 (bonus_manuver 1), the result is 0.5 × 0.3 × 150 × −1 = −22.5
	/// along x, and at speed 130 the same tilt gives −45. Forward motion uses fwd_speed alone,
	/// while distance uses fwd_speed × modifier.
	/// </summary>
	public void FixedUpdate(){
		obecna_pozycja = transform.position;
		if (!(isGameover) && !((paused) == 1)){
			// Outside a rewind, each step of an active run writes speed, steering, distance, pitch
			// and score into RewindManager.MyRewindFloat. During a rewind the else branch reads
			// the same slots back, so RewindManager's contents, not input, drive these fields.
			if (RewindManager.RewindStarted == false){			bonus_manuver = (float)(fwd_speed / default_velocity);		this.accel = Input.acceleration;		dir = Mathf.Clamp((this.accel.x * -1), (-0.3f), 0.3f);		rigidbody.velocity = (((float)((sensitivity * dir)) * Vector3.right)) * a_invert * (float)multiper * slowmotion * bonus_manuver * (-1);		modifier = (float)(1 + ((angle + accel_level) / default_velocity));		transform.Translate((Vector3.forward * Time.deltaTime * ((float)(fwd_speed))));		if (playing == 1){distance+=((fwd_speed * modifier) * Time.deltaTime);			RewindManager.MyRewindFloat[0] = (float)fwd_speed;			RewindManager.MyRewindFloat[1] = (float)dir;			RewindManager.MyRewindFloat[2] = (float)distance;			RewindManager.MyRewindFloat[3] = (float)angle;			RewindManager.MyRewindFloat[4] = (float)score;}}			else {
				// Score comes back through a float slot and is truncated to int here.
				fwd_speed = RewindManager.MyRewindFloat[0];				dir = RewindManager.MyRewindFloat[1];				distance = RewindManager.MyRewindFloat[2];				angle = RewindManager.MyRewindFloat[3];				score = (int)RewindManager.MyRewindFloat[4];
			}
	}}
	/// <summary>
	/// During an unpaused run, each frame reads pitch, refreshes the HUD, keeps top_speed and
	/// tracks steep tilt. While angle exceeds 5, tp_points grows by (angle + accel_level) / 10 per
	/// frame, so angle 10 at level 0 adds 1 per frame, about 45 per second at the 45 fps target.
	/// Once angle drops to 5 or below, the streak is banked, truncated, into score and
	/// total_tp_points. throttle_circle eases toward (angle + 15) / 30, so level tilt shows half
	/// full. czas and klatki advance on every frame.
	/// </summary>
	public void Update(){
		// Pitch in degrees, made relative to the tilt captured at game start,
		// then clamped to ±15. For example, a raw 40° with calibration 32 gives 8.
		if ((playing) == 1){if (!((paused) == 1)){		angle = (Mathf.Atan2(Input.acceleration.y, Input.acceleration.z) * -1 * Mathf.Rad2Deg);		angle = (float)(Mathf.Abs(angle) - calibration);		angle = (Mathf.Clamp(angle, (-15), 15));		speed_label.text = ((("Speed: ") + ((fwd_speed * modifier).ToString("f1"))));		distance_label.text = (("Distance: ") + (distance.ToString("f1")));		score_label.text = (("Score: ") + (score.ToString()));		throttle_value.text = (angle.ToString("f2"));		throttle_circle.fillAmount = Mathf.Lerp(throttle_circle.fillAmount, (((angle + 15)) / 30), Time.deltaTime * 2);		if (((fwd_speed * modifier) > top_speed)){top_speed = (fwd_speed * modifier);}		if (!((angle <= 5))){tp_label.alpha = 1; tp_points += ((angle+accel_level)/10); tp_label.text = ((("High Speed! +") + (tp_points.ToString("f2")))); agressive+=1;} else {total_tp_points = (int)((total_tp_points+tp_points)); score = (int)((score+tp_points)); tp_label.alpha = 0;tp_points = 0; passive+=1;}		ray_l = new Ray(transform.position, Vector3.left);		ray_r = new Ray(transform.position, Vector3.right);		if ((((Physics.Raycast(ray_r, out hit, raydist) && ((hit.collider.gameObject.tag == "Obstacle"))) && !(cd)))){				combo_value+=1;
				// A near miss is a world-space ray of length raydist on either side hitting an
				// Obstacle-tagged collider while cd is clear. cooldown sets cd before its first
				// yield, so after the right ray fires, the left check in the same frame is already
				// blocked, and further hits are ignored until the 0.5 s cooldown ends.
				dzwieki.audio.clip = nearSound;				dzwieki.audio.pitch = 0.5f;				dzwieki.audio.Play();				StartCoroutine_Auto(near_miss(combo_value));				StartCoroutine_Auto(PingPong(right_gradient));				StartCoroutine_Auto(cooldown(0.5f));}		if (((((Physics.Raycast(ray_l, out hit, raydist) && ((hit.collider.gameObject.tag == "Obstacle"))) && !(cd)))))			{combo_value+=1;dzwieki.audio.clip = nearSound;				dzwieki.audio.pitch = 0.5f;				dzwieki.audio.Play();				StartCoroutine_Auto(near_miss(combo_value)); StartCoroutine_Auto(PingPong(left_gradient));
				// Escape or Menu toggles pause during a run: pausing sets timeScale to 0 and makes
				// the vehicle kinematic, and Resume undoes both. Outside a run the key closes the
				// open panel chosen by isGameover and active_panel, returns to the menu after a
				// game over, or quits when nothing else is open.
				StartCoroutine_Auto(cooldown(0.5f));}}		if ((Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Menu)))			{if ((paused) == 1){StartCoroutine_Auto(Resume());} else {pause_panel.enabled = true; TweenAlpha.Begin(pause_panel_gameObject, 0.25f, 1);				TweenAlpha.Begin(UI_gameObject, 0.25f, 0); audio_camera.audio.pitch = 0; vehicle.rigidbody.isKinematic = true; paused = 1; Time.timeScale = 0;}}} else {		if ((Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Menu))){if (isGameover){if ((active_panel == 3)){StartCoroutine_Auto(ZnikajHighscoresPanel());} else {StartCoroutine_Auto( wyjscie_do_menu());}} else if ((active_panel == 1)){StartCoroutine_Auto( ZnikajStatsPanel()); PokazStart();} else if ((active_panel == 2)){StartCoroutine_Auto(ZnikajHighscoresPanel());PokazStart();} else {StartCoroutine_Auto(wyjscie());}}} czas += Time.deltaTime; klatki++;}
	/// <summary>
	/// Begins a run from the start screen. calibration is read before the first yield, so the tilt
	/// at the moment of starting becomes level. InvokeEvents is cancelled before it is invoked
	/// again, so no second timer piles up. Layer collisions are switched back on, leftover spawns
	/// are destroyed and total_plays is bumped, which CamInvert uses to detect a newer run. After
	/// two 1 s waits it shows the modules and spends one stored headstart, the larger kind first.
	/// </summary>
	public System.Collections.IEnumerator StartGry() { if (GoogleAnalytics.instance) {GoogleAnalytics.instance.LogScreen("Game Started");} 		klatki = 0; fps = 0; czas = 0; ostatnio_wylosowana = -1; dzwieki.audio.clip = startSound;	  dzwieki.audio.pitch = 1; dzwieki.audio.Play(); disortion.enabled = false; daily_challenge_panel.GetComponent<UIPanel>().enabled = false;	HideComponents(); gameover_panel.enabled = false; CancelInvoke("InvokeEvents"); InvokeRepeating("InvokeEvents", event_interval, event_interval); Debug.Log(event_interval); audio_camera.audio.Play(); StartCoroutine_Auto( music_start()); slowmotion = 1; rez_freq = 0.3f; PlayerPrefs.SetInt("total_plays", ((PlayerPrefs.GetInt("total_plays")) + 1)); dieObstacles(); near_miss_count = 0; fwd_speed = default_velocity; playing = 1; paused = 0; isGameover = false; start_panel.enabled = false; transform.position = new Vector3(0, 0.363188f, 0); Physics.IgnoreLayerCollision(9, 10, false); Physics.IgnoreLayerCollision(12, 10, false); cd = false; Time.timeScale = 1; fwd_accel = 0.01f; start_panel.enabled = false; tp_points = 0; calibration = Mathf.Abs(Mathf.Atan2(Input.acceleration.y, Input.acceleration.z) * -1 * Mathf.Rad2Deg); yield return new WaitForSeconds(1); start_panel.alpha = 0; ui_panel.alpha = 1; iTween.CameraFadeAdd(); iTween.CameraFadeTo(new Hashtable() {{"amount", 0}, {"time", 1}, {"ignoretimescale", true}}); yield return new WaitForSeconds(1); StartCoroutine_Auto(this.modulesBehavior.Pokaz()); int hs = CheckHeadstart(); if (hs == 2){StartCoroutine_Auto( Headstart(5000));} else if (hs == 1){StartCoroutine_Auto( Headstart(2500));}}
	/// <summary>
	/// Every 0.4 s of an unpaused run, speed rises by fwd_accel and fwd_accel by derivative. From
	/// 65 with 0.01 and 0.001, speed after n ticks is 65 + 0.01n + 0.0005n(n − 1); 150 ticks (60 s)
	/// give about 77.7.
	/// </summary>
	public void Refresh(){if (playing == 1 && !(paused == 1)){fwd_speed += fwd_accel; fwd_accel += derivative;}}
	/// <summary>
	/// Spawns two obstacles 300 and 350 units ahead, each at a random x from −zasieg to zasieg − 1,
	/// since integer Range excludes the maximum.
	/// </summary>
	public void Rez(){if (paused == 0){Instantiate(obstacle, (obecna_pozycja + new Vector3(UnityEngine.Random.Range((-zasieg), zasieg), 0, 300)), Quaternion.identity); Instantiate(obstacle, (obecna_pozycja + new Vector3(UnityEngine.Random.Range((-zasieg), zasieg), 0, 350)), Quaternion.identity);}}
	/// <summary>
	/// A contact whose normal has a sideways part over 0.1 is a graze. The ship is pushed away and,
	/// if a combo is running, the combo is lost. Any other contact ends the run, unless a shield
	/// or the rebirth roll (rebirth_level %) gives the run its one second chance.
	/// </summary>
	public void OnCollisionEnter(Collision collision){float aggro = agressive; float pass = passive; if((collision.gameObject.tag == "Obstacle") && playing == 1 && paused == 0){			if ((Mathf.Abs(collision.contacts[0].normal.x) > 0.1f)){rigidbody.AddRelativeForce(Vector3.left * (-5000) * collision.contacts[0].normal.x); if(isCombo){swiatlo.light.color= Color.white; ThinksquirrelSoftware.Utilities.CameraShake.Shake(); dzwieki.audio.clip = hitSound; dzwieki.audio.pitch = 1.2f; dzwieki.audio.Play(); StartCoroutine_Auto(schowaj_sie());}} else { if ((isGameover == false)){var x = UnityEngine.Random.Range(0.0f, 10.0f); if (!shield_used && (x < rebirth_chance || PlayerPrefs.GetInt("shield_count") >= 1)){if (!(x < rebirth_chance)){PlayerPrefs.SetInt("shield_count", PlayerPrefs.GetInt("shield_count") - 1); shield_count.text = "x" + PlayerPrefs.GetInt("shield_count")  + " shields left";} shield_used = true; StartCoroutine_Auto(SecondChance());} else { fps = (float)((klatki * 1.0f)/czas); var pos = GameObject.Find("boxie").transform.localPosition; pos.x = -114.247f; GameObject.Find("boxie").transform.localPosition = pos; if (GoogleAnalytics.instance) {GoogleAnalytics.instance.LogScreen("GameOver");}				TweenAlpha.Begin(near_miss_panel, 0.2f, 0); gameover_panel.enabled = true; CancelInvoke("InvokeEvents"); CancelInvoke("InvokeEvents"); CancelInvoke("InvokeEvents");				TweenAlpha.Begin(gameoverpanel_gameObject, 1.5f, 1);				TweenAlpha.Begin(UI_gameObject, 1, 0); and_flew.text = distance.ToString("f1"); top_speed_label.text = "top speed: " + top_speed.ToString("f3"); near_misses_count_label.text = "near misses: " + near_miss_count; bonuses_gained_label.text = "bonuses gained: " + bonuses_gained; events_survived_label.text = "events survived: " + events_survived; highspeed_points_label.text = "high speed points: " + total_tp_points; agressiveness_label.text = "agressive in " + ((aggro * 1.0f / (aggro + pass) * 100).ToString("f3")) + "%"; time_played_label.text = "time elapsed " + PrzeliczCzas(czas) + " sec"; score = (int)((score+tp_points));								Debug.Log(aggro.ToString("f0") + " ; " + pass.ToString("f0"));				UIInput_label.text = "Nice run " + PlayerPrefs.GetString("yourname")  + "!"; highscores.SubmitScore(PlayerPrefs.GetString("yourname"), score);best_distances.SubmitDistance(PlayerPrefs.GetString("yourname"), (int)distance); amount_cash.text = (score + ("V$")); StartCoroutine_Auto( music_fade()); swiatlo.light.color = Color.white; iTween.FadeTo(fx, new Hashtable() {{"amount", 0}, {"time", 0.1f}, {"ignoretimescale", true}}); isGameover = true; vehicle.rigidbody.isKinematic = true; playing = 0; PlayerPrefs.SetInt("passiveee", (PlayerPrefs.GetInt("passiveee") + passive)); PlayerPrefs.SetInt("agressiveee", (PlayerPrefs.GetInt("agressiveee") + agressive)); PlayerPrefs.SetInt("cash", (PlayerPrefs.GetInt("cash") + score)); CancelInvoke("InvokeEvents"); PlayerPrefs.SetInt("total_score", ((PlayerPrefs.GetInt("total_score")) + score)); PlayerPrefs.SetInt("total_distance", (int)((PlayerPrefs.GetInt("total_distance") + distance))); PlayerPrefs.SetInt("total_misses", ((PlayerPrefs.GetInt("total_misses")) + near_miss_count));				if ((score > PlayerPrefs.GetInt("highscore"))){PlayerPrefs.SetInt("highscore", score);} dailyChallenge.AktualizujWartosci(); dailyChallenge.ZapisWartosci(); StartCoroutine_Auto(dailyChallenge.sprawdzenie()); StartCoroutine_Auto(submitPlay.Submit()); CalculateUpgrades();}}}} else {if ((collision.gameObject.tag == "event_cube") && playing == 1 && paused == 0){  UIInput_label.text = PlayerPrefs.GetString("yourname");	fps = (float)((klatki * 1.0f)/czas);	  if (GoogleAnalytics.instance) {GoogleAnalytics.instance.LogScreen("GameOver");}		TweenAlpha.Begin(near_miss_panel, 0.2f, 0); gameover_panel.enabled = true;				TweenAlpha.Begin(gameoverpanel_gameObject, 1, 1);				TweenAlpha.Begin(UI_gameObject, 1, 0); and_flew.text = distance.ToString("f1"); CancelInvoke("InvokeEvents"); top_speed_label.text = "top speed: " + top_speed.ToString("f3"); near_misses_count_label.text = "x" + near_miss_count + " near misses"; bonuses_gained_label.text = "x" + bonuses_gained + " bonuses gained"; events_survived_label.text = "x" + events_survived + " events survived"; highspeed_points_label.text = "x" + total_tp_points + " high speed points"; agressiveness_label.text = (aggro * 1.0f / (aggro + pass) * 100).ToString("f3") + "% agressive"; time_played_label.text = "time elapsed " + PrzeliczCzas(czas) + " sec"; score = (int)((score+tp_points)); highscores.SubmitScore(PlayerPrefs.GetString("yourname"), score);best_distances.SubmitDistance(PlayerPrefs.GetString("yourname"), (int)distance); amount_cash.text = (score + ("V$")); StartCoroutine_Auto( music_fade()); swiatlo.light.color = Color.white; iTween.FadeTo(fx, new Hashtable() {{"amount", 0}, {"time", 0.1f}, {"ignoretimescale", true}}); isGameover = true; vehicle.rigidbody.isKinematic = true; playing = 0; PlayerPrefs.SetInt("passiveee", (PlayerPrefs.GetInt("passiveee") + passive)); PlayerPrefs.SetInt("agressiveee", (PlayerPrefs.GetInt("agressiveee") + agressive)); PlayerPrefs.SetInt("cash", (PlayerPrefs.GetInt("cash") + score));				PlayerPrefs.SetInt("total_score", ((PlayerPrefs.GetInt("total_score")) + score)); PlayerPrefs.SetInt("total_distance", (int)((PlayerPrefs.GetInt("total_distance") + distance))); PlayerPrefs.SetInt("total_misses", ((PlayerPrefs.GetInt("total_misses")) + near_miss_count));				if ((score > PlayerPrefs.GetInt("highscore"))){PlayerPrefs.SetInt("highscore", score);} dailyChallenge.AktualizujWartosci(); dailyChallenge.ZapisWartosci(); StartCoroutine_Auto(dailyChallenge.sprawdzenie()); StartCoroutine_Auto(submitPlay.Submit()); CalculateUpgrades();}}}
	/// <summary>
	/// Unpauses. timeScale goes back to 0.5 only while slow motion is still counting (slowmotion 2
	/// and fewer than 100 steps); during CalcSlowmo's final 0.25 s fade i_slowmo is already 100, so
	/// play resumes at 1. timeScale is restored before the wait, because a scaled wait would never
	/// finish at 0.
	/// </summary>
	public System.Collections.IEnumerator Resume() { StartCoroutine_Auto( music_start()); vehicle.rigidbody.isKinematic = false; paused = 0; Time.timeScale = (slowmotion == 2 && i_slowmo < 100) ? 0.5f : 1; TweenAlpha.Begin(pause_panel_gameObject, 0.25f, 0);				TweenAlpha.Begin(UI_gameObject, 0.25f, 1); yield return new WaitForSeconds(0.25f); pause_panel.enabled = false;}
	/// <summary>
	/// Adds czas to the saved time_played, fades out and quits; timeScale is forced to 1 because
	/// the 0.5 s wait runs on scaled time and would never end at 0.
	/// </summary>
	public System.Collections.IEnumerator wyjscie() { PlayerPrefs.SetInt("time_played", ((int)((PlayerPrefs.GetInt("time_played") + czas)))); iTween.CameraFadeTo(new Hashtable() {{"amount", 1}, {"time", 0.5f}, {"ignoretimescale", true}}); Time.timeScale = 1; yield return new WaitForSeconds(0.5f); Application.Quit();}
	/// <summary>
	/// combo is the combo value when this miss happened. Only the latest miss, whose value still
	/// equals combo_value after 2.2 s, resets the combo, so each new miss keeps the streak alive.
	/// </summary>
	public System.Collections.IEnumerator near_miss(int combo) {	near_miss_panel.GetComponent<UIPanel>().enabled = true; miss_label.GetComponent<UILabel>().color = Color.black; HSBColor kolor = new HSBColor(UnityEngine.Random.Range(0.0f, 1.0f), 1.0f, 1.0f);Debug.Log(kolor.ToString());	light_colour = HSBColor.ToColor(kolor);
		// The random full-saturation hue picked above tints both edge gradients and the light;
		// their alpha is then zeroed so PingPong fades the hit side in from nothing.
		left_gradient.GetComponent<UISprite>().color = light_colour; right_gradient.GetComponent<UISprite>().color = light_colour;
		left_gradient.GetComponent<UISprite>().alpha = 0;
		// bonus_points is combo_value × shown speed, truncated: combo 3 at 65 × 1.2 = 78 gives
		// 234, added to score at once. The panel fades in only when no combo is showing, and
		// near_miss_count counts every miss, not every streak.
		right_gradient.GetComponent<UISprite>().alpha = 0;	swiatlo.light.color = light_colour; if (!(isCombo)){TweenAlpha.Begin(near_miss_panel, 0.2f, 1); miss_label.GetComponent<UILabel>().text = (("Near Miss x ") + (combo_value)); isCombo = true;}	near_miss_count++;	miss_label.animation.Play("grow");	miss_label.GetComponent<UILabel>().text = ((("Near Miss x ") + (combo_value))); bonus_points = (int)((combo_value * (fwd_speed * modifier))); equation_label.GetComponent<UILabel>().text = (((((((fwd_speed * modifier).ToString("f2")) + (" speed x ")) + (combo_value)) + ("combo = +")) + (bonus_points.ToString("f2"))) + ("points")); score += bonus_points; yield return new WaitForSeconds(2.2f); if ((combo == combo_value)){swiatlo.light.color = Color.white; combo_value = 0; isCombo = false; TweenAlpha.Begin(near_miss_panel, 0.1f, 0); yield return new WaitForSeconds(0.1f); near_miss_panel.GetComponent<UIPanel>().enabled = false;}}
	/// <summary>
	/// Keeps sensitivity, both sliders and the saved preference equal. A slider value of 0 is first
	/// replaced by the saved sensitivity, so 0 sticks only if 0 was saved.
	/// </summary>
	public void OnSliderChange(){if ((sensitivity_bar.GetComponent<UISlider>().sliderValue == 0)){sensitivity = PlayerPrefs.GetFloat("sensitivity"); sensitivity_bar.GetComponent<UISlider>().sliderValue = sensitivity;} Debug.Log(("1: ") + (sensitivity)); sensitivity = sensitivity_bar.GetComponent<UISlider>().sliderValue; sensitivity_bar.GetComponent<UISlider>().sliderValue = sensitivity; sensitivity_bar2.GetComponent<UISlider>().sliderValue = sensitivity; PlayerPrefs.SetFloat("sensitivity", sensitivity);}
	/// <summary>
	/// The second slider's counterpart of OnSliderChange: reads it, then keeps both equal and saves.
	/// </summary>
	public void OnSliderChangeTwo(){if ((sensitivity_bar2.GetComponent<UISlider>().sliderValue == 0)){sensitivity = PlayerPrefs.GetFloat("sensitivity"); sensitivity_bar2.GetComponent<UISlider>().sliderValue = sensitivity;} Debug.Log(("2: ") + (sensitivity)); sensitivity = sensitivity_bar2.GetComponent<UISlider>().sliderValue; sensitivity_bar.GetComponent<UISlider>().sliderValue = sensitivity; sensitivity_bar2.GetComponent<UISlider>().sliderValue = sensitivity; PlayerPrefs.SetFloat("sensitivity", sensitivity);}
	/// <summary>
	/// Sets cd for czas seconds of scaled time, twice that in real time during slow motion; near
	/// misses use 0.5 s and schowaj_sie uses 1 s.
	/// </summary>
	public System.Collections.IEnumerator cooldown(float czas) {cd = true; yield return new WaitForSeconds(czas); cd = false;}
	/// <summary>
	/// Returns to the start screen by reloading the current scene, which replaces this component
	/// and runs Start again. timeScale is set to 1 so the wait can elapse, and czas is saved to
	/// time_played before the reload discards it.
	/// </summary>
	public System.Collections.IEnumerator wyjscie_do_menu() { iTween.CameraFadeTo(new Hashtable() {{"amount", 1}, {"time", 1}, {"ignoretimescale", true}}); Time.timeScale = 1; yield return new WaitForSeconds(0.5f); PlayerPrefs.SetInt("time_played", ((int)((PlayerPrefs.GetInt("time_played") + czas)))); Application.LoadLevel(Application.loadedLevel);}
	/// <summary>
	/// Scramble effect: 20 times, 0.02 s apart (about 0.4 s), it shows nine random letters from
	/// characters, then settles on tekst. code starts as null, which string concatenation treats as
	/// empty.
	/// </summary>
	public System.Collections.IEnumerator losuj_litery(string tekst, GameObject objekt) {int j = 0; string code = null; while ((j < 20)) { for (int i = 0; i < 9; i++){a = UnityEngine.Random.Range(0, characters.Length); code += characters[a];} objekt.GetComponent<UILabel>().text = code; j++; yield return new WaitForSeconds(0.02f); code = string.Empty;} objekt.GetComponent<UILabel>().text = tekst;}
	/// <summary>
	/// Handles pickups by tag. points adds 500 + points_level × 100 (level 2 gives 700) with a red
	/// flash; the particles stop after 0.1 s, are cleared 1 s later, and the label fades 0.25 s
	/// after that. slowmo and immune start their effects and count as bonuses, and checkpoint ends
	/// the current event through EndEvent.
	/// </summary>
	public System.Collections.IEnumerator OnTriggerEnter(Collider collisionInfo) {			if ((collisionInfo.gameObject.tag == "points")){bonus_points_label.GetComponent<UILabel>().text = (((("+") + ((500 + (points_level * 100)).ToString())) + ("points!")));			dzwieki.audio.clip = bonusSound;			dzwieki.audio.pitch = 1;			dzwieki.audio.Play();			bonuses_gained+=1;			ThinksquirrelSoftware.Utilities.CameraShake.Shake();			fx.renderer.material = red_fx; score = (int)((score + (500 + (points_level * 100))));			StartCoroutine_Auto( fx_effect(Color.red, 3));			particle_1.particleSystem.Play();			particle_2.particleSystem.Play();			bonus_points_label.GetComponent<UILabel>().enabled = true;			StartCoroutine_Auto( PingPongTween.SizeTween(bonus_points_label, 0.2f, 0.2f, bonus_points_label.transform.localScale + new Vector3(10, 10, 10), bonus_points_label.transform.localScale));			TweenAlpha.Begin(bonus_points_label, 0.25f, 1);			yield return new WaitForSeconds(0.1f);			particle_1.particleSystem.Stop();			particle_2.particleSystem.Stop();			yield return new WaitForSeconds(1);			particle_1.particleSystem.Clear();			particle_2.particleSystem.Clear();			TweenAlpha.Begin(bonus_points_label, 0.25f, 0);			yield return new WaitForSeconds(0.25f);} else {			if ((collisionInfo.gameObject.tag == "slowmo")){StartCoroutine_Auto( SlowMotion()); bonuses_gained+=1;} else {			if ((collisionInfo.gameObject.tag == "immune")){StartCoroutine_Auto( Immune()); bonuses_gained+=1;} else {			if ((collisionInfo.gameObject.tag == "checkpoint")){StartCoroutine_Auto( EndEvent());}}}}}
	/// <summary>
	/// Spawns one slow-motion, one immunity and one points pickup, 2 units up at random x from −300
	/// to 299, at 470, 560 and 620 ahead; it checks neither paused nor playing.
	/// </summary>
	public void Bonus_Rez(){Instantiate(slowmo_gameobject, (obecna_pozycja + new Vector3(UnityEngine.Random.Range(-300, 300), 2, 470)), Quaternion.identity); Instantiate(immune_gameobject, (obecna_pozycja + new Vector3(UnityEngine.Random.Range(-300, 300), 2, 560)), Quaternion.identity); Instantiate(points_gameobject, (obecna_pozycja + new Vector3(UnityEngine.Random.Range(-300, 300), 2, 620)), Quaternion.identity);}
	/// <summary>
	/// Starts a new run from the game-over screen without reloading the scene. StopAllCoroutines
	/// ends countdowns and events part-way, so their own cleanup never runs; that is why step
	/// counters, in-progress flags, slowmotion, timeScale and the statistics are reset by hand
	/// here. czas is saved before it is zeroed, the vehicle left kinematic by game over ends
	/// non-kinematic, and all spawners restart from rez_freq 0.3, so difficulty starts over.
	/// </summary>
	public System.Collections.IEnumerator Restart() {CancelInvoke("InvokeEvents"); StopAllCoroutines(); CancelInvoke("InvokeEvents"); event_now_panel.GetComponent<UIPanel>().enabled = false; event_now_panel.GetComponent<UIPanel>().alpha = 0;		if (GoogleAnalytics.instance) {GoogleAnalytics.instance.LogScreen("Game Restarted");}		start_panel.enabled = false; i_invul = 0; i_slowmo = 0; is_invul_inprogress = 0; is_slowmo_inprogress = 0; klatki = 0; fps = 0; PlayerPrefs.SetInt("time_played", ((int)((PlayerPrefs.GetInt("time_played") + czas)))); czas = 0; bonuses_gained = 0; events_survived = 0; total_tp_points = 0; agressive = 0; passive = 0; top_speed = 0; disortion.enabled = false; dzwieki.audio.clip = startSound;  dzwieki.audio.pitch = 1; dzwieki.audio.Play(); TweenAlpha.Begin(gameoverpanel_gameObject, 1, 0);				TweenAlpha.Begin(GameObject.Find("UI"), 1, 1); Physics.IgnoreLayerCollision(12, 10, false); HideComponents(); InvokeRepeating("InvokeEvents", event_interval, event_interval); slowmotion = 1; rez_freq = 0.3f; PlayerPrefs.SetInt("total_plays", ((PlayerPrefs.GetInt("total_plays")) + 1)); Time.timeScale = 1; iTween.CameraFadeTo(new Hashtable() {{"amount", 1}, {"time", 0.1f}, {"ignoretimescale", true}}); yield return new WaitForSeconds(0.1f); gameover_panel.enabled = false; transform.rotation = Quaternion.identity; vehicle.rigidbody.isKinematic = true; vehicle.rigidbody.isKinematic = false; transform.position = new Vector3(0, 0.363188f, 0); StartCoroutine_Auto( music_start()); dieObstacles(); iTween.CameraFadeTo(new Hashtable() {{"amount", 0}, {"time", 1}, {"ignoretimescale", true}}); fwd_speed = default_velocity; isGameover = false; playing = 1; paused = 0; fwd_accel = 0.01f; Physics.IgnoreLayerCollision(9, 10, false); cd = false; score = 0; var eu = joint.transform.eulerAngles; eu.z = 0; joint.transform.eulerAngles = eu;		near_miss_count = 0; distance = 0; tp_points = 0; shield_used = false; StartCoroutine_Auto( this.modulesBehavior.Pokaz()); CancelInvoke("Rez");CancelInvoke("Bonus_Rez");CancelInvoke("zmien_trudnosc"); CancelInvoke("RezFalling");CancelInvoke("RezGrowing");InvokeRepeating("Rez", 0, rez_freq);
	// Undoes the Darkness event's look: fog and background go back to 0.933 grey, matching the
	// joint roll reset above for Inversion.
	StopCoroutine("CamInvert"); RenderSettings.fogColor = new Color(0.933f, 0.933f, 0.933f); game_camera.backgroundColor = new Color(0.933f, 0.933f, 0.933f);
	// Difficulty steps and bonuses restart with their usual delays; one second later a stored
	// headstart is spent, as in StartGry, and the music starts.
	StopCoroutine("Earthquake");	InvokeRepeating("zmien_trudnosc", 3, 3);	InvokeRepeating("Bonus_Rez", 2, bonus_rez_time); yield return new WaitForSeconds(1); int hs = CheckHeadstart(); if (hs == 2){StartCoroutine_Auto( Headstart(5000));} else if (hs == 1){StartCoroutine_Auto( Headstart(2500));} audio_camera.audio.Play();}
	/// <summary>
	/// Rereads axis_invert into a_invert, which FixedUpdate multiplies into steering.
	/// </summary>
	public void OnActivate() {a_invert = PlayerPrefs.GetInt("axis_invert");}
	/// <summary>
	/// Fades the fx overlay by mode: 3 flashes in and out over 0.5 s each, 1 fades in over 1 s and
	/// 2 fades out over 1 s. The fades ignore timeScale, but the 0.5 s wait in mode 3 does not, so
	/// in slow motion the overlay stays lit for 1 s of real time.
	/// </summary>
	public System.Collections.IEnumerator fx_effect(Color kolor, int tryb){				if (tryb == 3) { iTween.FadeTo(fx, new Hashtable() {{"amount", 1}, {"time", 0.5f}, {"ignoretimescale", true}}); yield return new WaitForSeconds(0.5f); iTween.FadeTo(fx, new Hashtable() {{"amount", 0}, {"time", 0.5f}, {"ignoretimescale", true}});} if (tryb == 1) { iTween.FadeTo(fx, new Hashtable() {{"amount", 1}, {"time", 1.0f}, {"ignoretimescale", true}});} if (tryb == 2) { iTween.FadeTo(fx, new Hashtable() {{"amount", 0}, {"time", 1.0f}, {"ignoretimescale", true}});}}
	/// <summary>
	/// Destroys every active object tagged Obstacle, immune, points, slowmo or event_cube, so a new
	/// run starts on an empty track.
	/// </summary>
	public void dieObstacles(){GameObject[] Obstacles = GameObject.FindGameObjectsWithTag("Obstacle"); foreach (GameObject trash in Obstacles) { Destroy(trash); } Obstacles = GameObject.FindGameObjectsWithTag("immune"); foreach (GameObject trash in Obstacles) { Destroy(trash); } Obstacles = GameObject.FindGameObjectsWithTag("points"); foreach (GameObject trash in Obstacles) { Destroy(trash); } Obstacles = GameObject.FindGameObjectsWithTag("slowmo"); foreach (GameObject trash in Obstacles) { Destroy(trash); } Obstacles = GameObject.FindGameObjectsWithTag("event_cube"); foreach (GameObject trash in Obstacles) { Destroy(trash); }}
	/// <summary>
	/// Runs when a graze breaks a combo. The 1 s cooldown blocks new near misses, and zeroing
	/// combo_value makes any pending near_miss see a mismatch and leave the panel alone; after 1 s
	/// the panel is hidden unless a new combo has begun.
	/// </summary>
	public System.Collections.IEnumerator schowaj_sie() { StartCoroutine_Auto( cooldown(1.0f)); isCombo = false; combo_value = 0; miss_label.GetComponent<UILabel>().color = Color.red; miss_label.GetComponent<UILabel>().text = "Combo lost"; yield return new WaitForSeconds(1); if ((isCombo == false)){near_miss_panel.GetComponent<UIPanel>().enabled = false;}}
	/// <summary>
	/// Every 3 s of a run, shortens the Rez interval by 0.0085 and invokes Rez again with it, until
	/// the interval is at or below 0.09. From 0.3 this takes 25 steps, about 75 s, and ends at
	/// 0.0875.
	/// </summary>
	public void zmien_trudnosc(){if (((playing == 1) && !((rez_freq <= 0.090000f)))){CancelInvoke("Rez");rez_freq -= 0.0085f; InvokeRepeating("Rez", rez_freq, rez_freq);}}
	/// <summary>
	/// Lowers music pitch from 1 by 0.1 every 0.1 s of scaled time, reaching about 0 in a second.
	/// </summary>
	public System.Collections.IEnumerator music_fade() {float pitch = 1; while ((pitch > 0)){pitch -= 0.1f; audio_camera.audio.pitch = pitch; yield return new WaitForSeconds(0.1f);}}
	/// <summary>
	/// Raises music pitch from 0 by 0.1 every 0.1 s of scaled time, reaching about 1 in a second.
	/// </summary>
	public System.Collections.IEnumerator music_start() {float pitch = 0; while ((pitch < 1)){pitch += 0.1f; audio_camera.audio.pitch = pitch; yield return new WaitForSeconds(0.1f);}}
	/// <summary>
	/// Typewriter effect: reveals ciag one character at a time, czas / length apart, so 10
	/// characters over 1 s appear 0.1 s apart; an empty string shows nothing and ends at once.
	/// </summary>
	public System.Collections.IEnumerator literkowanie(string ciag, float czas, GameObject co) {int strLen = ciag.Length; float delta = (czas / strLen); int i = 0; var wyraz = string.Empty;		while ((i < strLen)){wyraz += ciag[i]; co.GetComponent<UILabel>().text = wyraz; yield return new WaitForSeconds(delta); i++;}}
	/// <summary>
	/// Starts 0.1 s fades on the bonus label and the immune, slow-motion and near-miss panels, and
	/// disables those three panels straight away.
	/// </summary>
	public void HideComponents() {TweenAlpha.Begin(bonus_points_label, 0.1f, 0); TweenAlpha.Begin(immune_panel, 0.1f, 0); TweenAlpha.Begin(slowmo_panel, 0.1f, 0); TweenAlpha.Begin(near_miss_panel, 0.1f, 0); immune_panel.GetComponent<UIPanel>().enabled = false; slowmo_panel.GetComponent<UIPanel>().enabled = false; near_miss_panel.GetComponent<UIPanel>().enabled = false;}
	/// <summary>
	/// Saves the text of UIInput_label as yourname, then calls highscores.OnSubmit after the save.
	/// </summary>
	public void OnSubmit() {PlayerPrefs.SetString("yourname", UIInput_label.text); highscores.OnSubmit();}
	/// <summary>
	/// A stored 0 mutes the effects source dzwieki (sounds) or the music source audio_camera
	/// (music); any other value sets full volume.
	/// </summary>
	public void OnCheckbox() {if ((PlayerPrefs.GetInt("sounds") == 0)){dzwieki.audio.volume = 0;} else {dzwieki.audio.volume = 1;} if ((PlayerPrefs.GetInt("music") == 0)){audio_camera.audio.volume = 0;} else {audio_camera.audio.volume = 1;}}
	/// <summary>
	/// The second life: for 2 s RewindManager rewinds at half speed, layer 9–10 collisions are off,
	/// Rez is stopped and RewindLerp turns the music pitch negative. Afterwards Rez restarts at the
	/// current rez_freq, and pitch and timeScale return to 1, which also ends any slow-motion time
	/// scale. Collisions come back, and the panel is disabled after its 1 s fade.
	/// </summary>
	public System.Collections.IEnumerator SecondChance() { var time = 0.0f;				Physics.IgnoreLayerCollision(9, 10, true);				second_chance_panel.GetComponent<UIPanel>().enabled = true;				TweenAlpha.Begin(second_chance_panel, 1, 1);				TweenPosition.Begin(rewind_stripes, 5, new Vector3(500, -6, 0));				RewindManager.RewindSpeed = 0.5f;				RewindManager.StartRewind();				StartCoroutine_Auto( RewindLerp());  CancelInvoke("Rez"); 				yield return new WaitForSeconds(2);				InvokeRepeating("Rez", rez_freq, rez_freq);				RewindManager.StopRewind();				audio_camera.audio.pitch = 1;				Time.timeScale = 1;				TweenAlpha.Begin(second_chance_panel, 1, 0);				Physics.IgnoreLayerCollision(9, 10, false);				yield return new WaitForSeconds(1);				second_chance_panel.GetComponent<UIPanel>().enabled = false;}
	/// <summary>
	/// Counts the eight upgrades whose next level, costing (level + 1) × 10000, is strictly below
	/// saved cash: with 25000, level 1 (20000) counts and level 2 (30000) does not. The count goes
	/// on both badges; 0 hides them and cancels labelzmiana's repeating calls, otherwise
	/// labelzmiana is enabled and its Awake is called directly.
	/// </summary>
	public void CalculateUpgrades() {		int liczba = 0; if ((((PlayerPrefs.GetInt("immune_level") + 1) * 10000) < PlayerPrefs.GetInt("cash"))) {liczba++;} if ((((PlayerPrefs.GetInt("slowmo_level") + 1) * 10000) < PlayerPrefs.GetInt("cash"))) {liczba++;} if ((((PlayerPrefs.GetInt("freq_level") + 1) * 10000) < PlayerPrefs.GetInt("cash"))) {liczba++;} if ((((PlayerPrefs.GetInt("points_level") + 1) * 10000) < PlayerPrefs.GetInt("cash"))) {liczba++;} if ((((PlayerPrefs.GetInt("accel_level") + 1) * 10000) < PlayerPrefs.GetInt("cash"))) {liczba++;} if ((((PlayerPrefs.GetInt("rebirth_level") + 1) * 10000) < PlayerPrefs.GetInt("cash"))) {liczba++;} if ((((PlayerPrefs.GetInt("event_f_level") + 1) * 10000) < PlayerPrefs.GetInt("cash"))) {liczba++;} if ((((PlayerPrefs.GetInt("event_b_level") + 1) * 10000) < PlayerPrefs.GetInt("cash"))) {liczba++;} 		upgrcount.text = liczba.ToString();		upgrcount2.text = liczba.ToString(); if ((liczba == 0)) { upgrcount.alpha = 0; newupgrade.alpha = 0; upgrcount2.alpha = 0; newupgrade2.alpha = 0; labelzmiana.enabled = false;labelzmiana.CancelInvoke("gunwo");labelzmiana.CancelInvoke("iksde");} else {			labelzmiana.enabled = true;			labelzmiana.Awake();			upgrcount.text = liczba.ToString();			upgrcount2.text = liczba.ToString();			upgrcount.alpha = 1; newupgrade.alpha = 1; upgrcount2.alpha = 1; newupgrade2.alpha = 1; }}
	/// <summary>
	/// Canyon event: normal obstacles, difficulty steps and bonuses stop, and big_cubes is placed
	/// 600 units ahead. Nothing here schedules an end; when EndEvent later runs with
	/// event_indicator 1, as a checkpoint trigger can cause, it restores all three invokes.
	/// </summary>
	public void BigCubesEvent() {event_indicator = 1; CancelInvoke("Rez"); CancelInvoke("zmien_trudnosc"); CancelInvoke("Bonus_Rez"); Instantiate(big_cubes, (transform.position + new Vector3(0, 0, 600)), Quaternion.identity);}
	/// <summary>
	/// Fades to full over 1 s, destroys the spawns through dieObstacles while the screen is
	/// covered, then fades back over 1 s.
	/// </summary>
	public System.Collections.IEnumerator Clean() { iTween.CameraFadeTo(new Hashtable() {{"amount", 1}, {"time", 1}}); yield return new WaitForSeconds(1); dieObstacles(); iTween.CameraFadeTo(new Hashtable() {{"amount", 0}, {"time", 1}});}
	/// <summary>
	/// Spawns a pair of falling obstacles 300 and 305 ahead at random x within ±400, one unit below
	/// the ship, the second turned 180° about y.
	/// </summary>
	public void RezFalling() { Instantiate(falling_obstacle, (obecna_pozycja + new Vector3(UnityEngine.Random.Range((-400), 400), -1, 300)), Quaternion.identity); Instantiate(falling_obstacle, (obecna_pozycja + new Vector3(UnityEngine.Random.Range((-400), 400), -1, 305)), Quaternion.Euler(0, 180, 0));}
	/// <summary>
	/// Falling event: a pair spawns every 0.5 s on top of normal obstacles for 10 s, then EndEvent
	/// cancels RezFalling and waits 4 s before paying out.
	/// </summary>
	public System.Collections.IEnumerator FallingEvent() { event_indicator = 2; InvokeRepeating("RezFalling", 0.5f, 0.5f); yield return new WaitForSeconds(10); StartCoroutine_Auto( EndEvent());}
	/// <summary>
	/// Called on the event_interval timer; picks an index from 0 to 5 (integer Range excludes 6),
	/// rerolling until it differs from the previous one, then announces it.
	/// </summary>
	public void InvokeEvents() {int i = UnityEngine.Random.Range(0, 6); while ((i == ostatnio_wylosowana)){i = UnityEngine.Random.Range(0, 6);} ostatnio_wylosowana = i; StartCoroutine_Auto(EventAnnounce(i)); }
	/// <summary>
	/// Reward is 5000 × (1 + event_b_level / 100). Level 4 gives 5200.
	/// </summary>
	public System.Collections.IEnumerator EndEvent() {				events_survived+=1;				if ((event_indicator == 1)){InvokeRepeating("Rez", 0, rez_freq); InvokeRepeating("zmien_trudnosc", 3, 3); InvokeRepeating("Bonus_Rez", 2, bonus_rez_time);} else {if ((event_indicator == 2)){CancelInvoke("RezFalling"); yield return new WaitForSeconds(4);} else {if ((event_indicator == 3)){StartCoroutine_Auto( TweenujKolor(0, 0.95f)); StartCoroutine_Auto( TweenujFog(150, 300));} else if ((event_indicator == 5)){CancelInvoke("RezGrowing"); yield return new WaitForSeconds(5);}}} float variable = PlayerPrefs.GetInt("event_b_level") / 100.0f; score = (int)((score + (5000 * (1 + variable)))); event_points_label.text = ((("+") + ((5000 * (1 + variable)).ToString()) + (" points"))); StartCoroutine_Auto( PingPongTween.AlphaTween(event_survived_panel, 0.5f, 1, 1, 0)); CancelInvoke("InvokeEvents"); InvokeRepeating("InvokeEvents", event_interval, event_interval); TweenAlpha.Begin(event_now_panel, 1, 0); yield return new WaitForSeconds(1); event_now_panel.GetComponent<UIPanel>().enabled = false;}
	/// <summary>
	/// Darkness event: background and fog go from 0.933 grey to black and fog end from 300 to 150;
	/// after 10 s EndEvent tweens them back toward 0.95 grey and 300.
	/// </summary>
	public System.Collections.IEnumerator FogEvent() { event_indicator = 3; StartCoroutine_Auto( TweenujKolor(0.933f, 0)); StartCoroutine_Auto( TweenujFog(300, 150)); yield return new WaitForSeconds(10); StartCoroutine_Auto(EndEvent());}
	/// <summary>
	/// Moves a grey shade by 0.01 per wait of at least 0.01 s, applying it to both the camera
	/// background and the fog, upward or downward by comparing the ends; from 0.933 to 0 takes
	/// about 94 steps.
	/// </summary>
	public System.Collections.IEnumerator TweenujKolor(float from, float to) { Color kolor; var szarosc = from; if ((from < to)){while ((szarosc < to)){kolor = new Color(szarosc, szarosc, szarosc, 0); game_camera.backgroundColor = kolor; RenderSettings.fogColor = kolor; szarosc += 0.01f; yield return new WaitForSeconds(0.01f);}} else {while ((szarosc > to)){kolor = new Color(szarosc, szarosc, szarosc, 0); game_camera.backgroundColor = kolor; RenderSettings.fogColor = kolor; szarosc -= 0.01f; yield return new WaitForSeconds(0.01f);}}}
	/// <summary>
	/// Moves fogEndDistance one unit per short wait; because the value is set before the step, the
	/// loop stops one short, so 300 to 150 leaves 151 and 150 to 300 leaves 299.
	/// </summary>
	public System.Collections.IEnumerator TweenujFog(int from, int to) { int odleglosc = from; if ((from > to)){while ((odleglosc > to)){RenderSettings.fogEndDistance = odleglosc; odleglosc-=1; yield return new WaitForSeconds(0.01f);}} else {while ((odleglosc < to)){RenderSettings.fogEndDistance = odleglosc; odleglosc+=1; yield return new WaitForSeconds(0.01f);}}}
	/// <summary>
	/// Fades the stats panel out over 0.5 s, sets active_panel to 0 at once, and disables the panel
	/// after the fade.
	/// </summary>
	public System.Collections.IEnumerator ZnikajStatsPanel() { TweenAlpha.Begin(stats_panel, 0.5f, 0); active_panel = 0; yield return new WaitForSeconds(0.5f); stats_panel.GetComponent<UIPanel>().enabled = false;}
	/// <summary>
	/// Fades all three highscore panels over 0.5 s, sets active_panel to 1, then disables the first
	/// two panels.
	/// </summary>
	public System.Collections.IEnumerator ZnikajHighscoresPanel() { TweenAlpha.Begin(highscores_panel1, 0.5f, 0); TweenAlpha.Begin(highscores_panel2, 0.5f, 0); TweenAlpha.Begin(highscores_panel3, 0.5f, 0); active_panel = 1; yield return new WaitForSeconds(0.5f); highscores_panel1.GetComponent<UIPanel>().enabled = false; highscores_panel2.GetComponent<UIPanel>().enabled = false;}
	/// <summary>
	/// Count-up label: shows +0, +100 and so on up to the largest multiple of 100 not above liczba,
	/// each for czas / liczba × 100 s, so about czas in total; 5000 over 2 s gives 51 labels 0.04 s
	/// apart.
	/// </summary>
	public System.Collections.IEnumerator liczonko(int liczba, float czas, UILabel target) {var i = 0; while ((i <= liczba)){target.text = ((("+") + (i.ToString())) + (" points")); yield return new WaitForSeconds(czas / liczba * 100); i += 100;}}
	/// <summary>
	/// Acts only when the start panel is disabled, so repeated calls do not restart its fade.
	/// </summary>
	public void PokazStart() { if ((start_panel.enabled == false)){start_panel.enabled = true; TweenAlpha.Begin(GameObject.Find("Start_Panel"), 0.5f, 1);}}
	/// <summary>
	/// Acts only when the stats panel is disabled, so repeated calls do not restart its fade.
	/// </summary>
	public void PokazStats() { if ((stats_panel.GetComponent<UIPanel>().enabled == false)){stats_panel.GetComponent<UIPanel>().enabled = true; TweenAlpha.Begin(stats_panel, 0.5f, 1);}}
	/// <summary>
	/// Countdown display: in 100 steps of czas / 100 s it sets fill to remaining / total and prints
	/// the time left, so 3 s runs from fill 1 down to 0.01 in 0.03 s steps.
	/// </summary>
	public System.Collections.IEnumerator fillowanie(UILabel co, UISprite kto, float czas) {float ptime = czas; float minus = (czas / 100); for (int i = 0; i < 100; i++){kto.fillAmount = (czas / ptime); co.text = (czas.ToString("f2")); czas -= minus; yield return new WaitForSeconds(minus);}}
	/// <summary>
	/// Spends one stored headstart, checking headstart2_count first: returns 2 after decrementing
	/// it, else 1 after decrementing headstart_count, else 0 with nothing changed.
	/// </summary>
	public int CheckHeadstart() {int wynik; if (PlayerPrefs.GetInt("headstart2_count") >= 1) { PlayerPrefs.SetInt("headstart2_count", ((PlayerPrefs.GetInt("headstart2_count")) - 1)); wynik = 2; } else { if (PlayerPrefs.GetInt("headstart_count") >= 1) { PlayerPrefs.SetInt("headstart_count", ((PlayerPrefs.GetInt("headstart_count")) - 1)); wynik = 1; } else {wynik = 0;} }  return wynik;}
	/// <summary>
	/// Boosts to speed 500 with layer 10 collisions off and FOV 160, polling every 0.1 s until
	/// distance reaches dist; speed then becomes default_velocity + dist / 100 (integer), 115 for
	/// 5000 and 90 for 2500, and collisions return 2 s later. rez_freq becomes 0.25 / (dist / 2500)
	/// with integer division, 0.125 for 5000, and is used once zmien_trudnosc invokes Rez again.
	/// </summary>
	public System.Collections.IEnumerator Headstart(int dist) {fwd_speed = 500; rez_freq = 0.25f / ((dist / 2500)); Physics.IgnoreLayerCollision(12, 10, true); Physics.IgnoreLayerCollision(9, 10, true); TweenFOV.Begin(game_camera_gameObject, 1.5f, 160); while ((distance < dist)){yield return new WaitForSeconds(0.1f);} TweenFOV.Begin(game_camera_gameObject, 1.5f, 110); fwd_speed = default_velocity + (dist / 100); yield return new WaitForSeconds(2); Physics.IgnoreLayerCollision(12, 10, false); Physics.IgnoreLayerCollision(9, 10, false);}
	/// <summary>
	/// Fades obiekt in over 0.5 s, waits 1 s from the start, then fades it out over 0.5 s.
	/// </summary>
	public System.Collections.IEnumerator PingPong(GameObject obiekt) {TweenAlpha.Begin(obiekt, 0.5f, 1); yield return new WaitForSeconds(1); TweenAlpha.Begin(obiekt, 0.5f, 0);}
	/// <summary>
	/// Shakes the camera ile times 0.1 s apart, then once more gently, and sets event_indicator to
	/// 4. Only the 100-shake Earthquake event, about 10 s, ends itself through EndEvent; the
	/// 25-shake calls from Inversion stop here.
	/// </summary>
	public System.Collections.IEnumerator EarthQuake(int ile) {for (int i = 0; i < ile; i++) { ThinksquirrelSoftware.Utilities.CameraShake.Shake(3, Vector3.one, new Vector3(2, 2, 2), 0.1f, 50.0f, 0f, 1f, true); yield return new WaitForSeconds(0.1f);} ThinksquirrelSoftware.Utilities.CameraShake.Shake(3, Vector3.one, Vector3.one, 0.02f, 50.0f, 0f, 1f, true); event_indicator = 4; if ((ile == 100)){StartCoroutine_Auto(
	EndEvent());}}
	/// <summary>
	/// Sets music pitch to −0.1, −0.2 and onward every 0.1 s for about a second while the rewind
	/// plays.
	/// </summary>
	public System.Collections.IEnumerator RewindLerp() { var time = 0.1f;				while (time < 1) {				audio_camera.audio.pitch = (time * -1);				time += 0.1f;				yield return new WaitForSeconds(0.1f);				}}
	/// <summary>
	/// Over 1 s, slides two panels to x −158 and +158 and shrinks both to 0.8, so the slow-motion
	/// and immunity timers sit side by side.
	/// </summary>
	public void PrzesunPanel(GameObject lewo, GameObject prawo) {TweenPosition.Begin(lewo, 1.0f, new Vector3(-158, 0, 0)); TweenPosition.Begin(prawo, 1.0f, new Vector3(158, 0, 0)); TweenScale.Begin(lewo, 1.0f, new Vector3(0.8f, 0.8f, 0.8f)); TweenScale.Begin(prawo, 1.0f, new Vector3(0.8f, 0.8f, 0.8f));}
	/// <summary>
	/// When the event_module preference is 1, a warning panel names the event and counts 3 s down
	/// in about 150 steps of 0.02, each after a wait of at least 0.01 s; otherwise the event starts
	/// with no warning. Indices 0 to 5 start canyon, falling, darkness, earthquake, inversion (roll
	/// plus a 25-shake quake) and growing. The title is white only for darkness, where the scene
	/// turns black.
	/// </summary>
	public System.Collections.IEnumerator EventAnnounce(int l) {				float tajmer = 0.0f;				if ((PlayerPrefs.GetInt("event_module") == 1)){inc_event_panel.GetComponent<UIPanel>().enabled = true; TweenAlpha.Begin(inc_event_panel, 1, 1);				tajmer = 3;				if (l == 0){event_name_label.text = ("Incoming event:\nCanyon");} else if (l == 1){event_name_label.text = ("Incoming event:\nFalling obstacles");} else if (l == 2){event_name_label.text = ("Incoming event:\nDarkness");} else if (l == 3){event_name_label.text = ("Incoming event:\nEarthQuake");} else if (l == 4){event_name_label.text = ("Incoming event:\nInversion");} else if (l == 5){event_name_label.text = ("Incoming event:\nGrowing obstacles");}				while (tajmer > 0.019f) {				tajmer -= 0.02f;				event_timer.text = (tajmer.ToString("f2"));				event_progress.fillAmount = ((3 - tajmer) / 3);				yield return new WaitForSeconds(0.01f);} TweenAlpha.Begin(inc_event_panel, 1, 0);}				if ((l == 0)){BigCubesEvent(); event_now_label.text = "Tunnel of Death";} else if ((l == 1)){StartCoroutine_Auto( FallingEvent()); event_now_label.text = "Total Collapse";} else if ((l == 2)){StartCoroutine_Auto( FogEvent()); event_now_label.text = "Pitch-black Night";} else if ((l == 3)){StartCoroutine(EarthQuake(100)); event_now_label.text = "Earthquake";} else if ((l == 4)){StartCoroutine(CamInvert(PlayerPrefs.GetInt("total_plays"))); event_now_label.text = "Inversion"; StartCoroutine_Auto(EarthQuake(25));} else if ((l == 5)){event_now_label.text = "growing voxels"; StartCoroutine_Auto(GrowingEvent());}				if ((l == 2)){event_now_label.color = Color.white;} else {event_now_label.color = Color.black;}				event_now_panel.GetComponent<UIPanel>().enabled = true; TweenAlpha.Begin(event_now_panel, 1, 1); yield return new WaitForSeconds(1); inc_event_panel.GetComponent<UIPanel>().enabled = false;}
	/// <summary>
	/// Rolls the joint 1° per short wait for 180 steps, turning the view upside down, holds for 8
	/// s, then rolls another 180° the same way back upright. The second half runs only if
	/// total_plays is unchanged, meaning no new run began; setting event_indicator to 5 then sends
	/// EndEvent down the growing branch, which cancels RezGrowing and waits 5 s before the reward.
	/// </summary>
	public System.Collections.IEnumerator CamInvert(int plays) {				int ws = 0;				while (ws < 180) {				float md = joint.transform.eulerAngles.z + 1;				var eu = joint.transform.eulerAngles;				eu.z = md;				joint.transform.eulerAngles = eu;				ws+=1;				yield return new WaitForSeconds(0.01f);}				yield return new WaitForSeconds(8);				if ((plays == PlayerPrefs.GetInt("total_plays"))){StartCoroutine_Auto(EarthQuake(25));				while (ws > 0) {				float md = joint.transform.eulerAngles.z + 1;				var eu = joint.transform.eulerAngles;				eu.z = md;				joint.transform.eulerAngles = eu;				ws-=1;				yield return new WaitForSeconds(0.01f);}				event_indicator = 5;				StartCoroutine_Auto(EndEvent());}}
	/// <summary>
	/// First pickup: timeScale 0.5, slowmotion 2, music pitch 0.75, distortion overlays on, and a
	/// countdown of 2 × (1 + slowmo_level / 10) s, 3 s at level 5, which is 6 s of real time
	/// because its waits are scaled. A pickup while it runs restarts a full countdown, extending
	/// rather than stacking. If the immunity panel is showing, the two panels are set side by side.
	/// </summary>
	public System.Collections.IEnumerator SlowMotion() {if ((is_slowmo_inprogress == 0)){i_slowmo = 0; slowmo_panel.transform.localScale = Vector3.one; slowmo_panel.transform.localPosition = Vector3.zero; audio_camera.audio.pitch = 0.75f; slowmotion = 2; slowmo_panel.GetComponent<UIPanel>().enabled = true;dis1.enabled = true; dis2.enabled = true; dis3.enabled = true; TweenAlpha.Begin(slowmo_panel, 0.25f, 1); fx.renderer.material = orange_fx; StartCoroutine(slowmo_countdown = CalcSlowmo(((2) * (1 + (slowmo_level / 10))), slowmo_progress)); Time.timeScale = 0.5f; StartCoroutine_Auto( fx_effect(new Color(0, 0.5f, 1, 0), 1)); if (immune_panel.GetComponent<UIPanel>().enabled){PrzesunPanel(slowmo_panel, immune_panel);}} else {StopCoroutine(slowmo_countdown); i_slowmo = 0; StartCoroutine(slowmo_countdown = CalcSlowmo(((2) * (1 + (slowmo_level / 10))), slowmo_progress));} TweenScale.Begin(slowmo_progress, 0.25f, new Vector3(250,  250, 1)); yield return new WaitForSeconds(0.25f); TweenScale.Begin(slowmo_progress, 0.25f, new Vector3(210, 210, 1));}
	/// <summary>
	/// Same pattern for immunity: layer 9–10 collisions are off for 4 × (1 + immune_level / 10) s,
	/// 6 s at level 5 and doubled in real time under slow motion, with a blue overlay and sound.
	/// Another pickup restarts the full countdown, and the progress ring pulses to 250 and back to
	/// 210 each time.
	/// </summary>
	public System.Collections.IEnumerator Immune() {if ((is_invul_inprogress == 0)){i_invul = 0; immune_panel.transform.localScale = Vector3.one; immune_panel.transform.localPosition = Vector3.zero; immune_panel.GetComponent<UIPanel>().enabled = true; dzwieki.audio.clip = invulSound; dzwieki.audio.Play(); fx.renderer.material = blue_fx; Physics.IgnoreLayerCollision(9, 10, true); TweenAlpha.Begin(immune_panel, 0.25f, 1); StartCoroutine_Auto(invul_countdown = CalcInvul(((4) * (1 + (immune_level / 10))), immune_progress)); StartCoroutine_Auto( fx_effect(Color.blue, 1)); if (slowmo_panel.GetComponent<UIPanel>().enabled){PrzesunPanel(slowmo_panel, immune_panel);}} else {StopCoroutine(invul_countdown); i_invul = 0; StartCoroutine(invul_countdown = CalcInvul(((4) * (1 + (immune_level / 10))), immune_progress));} TweenScale.Begin(immune_progress, 0.25f, new Vector3(250,  250, 1)); yield return new WaitForSeconds(0.25f); TweenScale.Begin(immune_progress, 0.25f, new Vector3(210, 210, 1));}
	/// <summary>
	/// Spawns a pair of growing obstacles 200 and 205 ahead at random x within ±400, 150 units
	/// below the ship, the second turned 180° about y.
	/// </summary>
	public void RezGrowing() {Instantiate(growing_obstacle, (obecna_pozycja + new Vector3(UnityEngine.Random.Range((-400), 400), -150, 200)), Quaternion.identity); Instantiate(growing_obstacle, (obecna_pozycja + new Vector3(UnityEngine.Random.Range((-400), 400), -150, 205)), Quaternion.Euler(0, 180, 0));}
	/// <summary>
	/// Growing event: a pair spawns every 0.5 s for 8 s, then EndEvent stops them and waits 5 s
	/// before the reward.
	/// </summary>
	public System.Collections.IEnumerator GrowingEvent() {event_indicator = 5; InvokeRepeating("RezGrowing", 0.5f, 0.5f); yield return new WaitForSeconds(8); StartCoroutine_Auto(EndEvent());}
	/// <summary>
	/// Formats seconds as minutes and whole seconds without padding: 135.7 gives 2min :15 and 65
	/// gives 1min :5.
	/// </summary>
	public string PrzeliczCzas(float czas) {int minuty = (int)(czas / 60); czas -= minuty * 60; int sekundy = (int)czas; return (minuty.ToString()) + ("min :") + (sekundy.ToString());}
	/// <summary>
	/// Counts immunity down in 100 steps of time / 100 s; i_invul counts the steps, so Immune
	/// resets it to 0 to restart. The label updates after each wait. At the end it fades the
	/// overlay and panel, stops the sound, turns layer 9–10 collisions back on and clears
	/// is_invul_inprogress so the next pickup starts fresh.
	/// </summary>
	public System.Collections.IEnumerator CalcInvul(float time, GameObject meter) {float ptime = time; time_invul = time; float minus = (time / 100); is_invul_inprogress = 1; while (i_invul < 100){meter.GetComponent<UISprite>().fillAmount = (time_invul / ptime); time_invul -= minus; i_invul++; yield return new WaitForSeconds(minus);immune_timer.GetComponent<UILabel>().text = (time_invul.ToString("f2"));}				dzwieki.audio.pitch = 1;				StartCoroutine_Auto( fx_effect(Color.blue, 2));				TweenAlpha.Begin(immune_panel, 0.25f, 0); dzwieki.audio.Stop(); Physics.IgnoreLayerCollision(9, 10, false); is_invul_inprogress = 0; yield return new WaitForSeconds(0.25f); immune_panel.GetComponent<UIPanel>().enabled = false;}
	/// <summary>
	/// Counts slow motion down with the same stepping as CalcInvul. At the end timeScale and pitch
	/// return to 1 at once, but slowmotion stays 2 through the 0.25 s panel fade; the distortion
	/// effects and their sprites are then switched off, and is_slowmo_inprogress is cleared last.
	/// </summary>
	public System.Collections.IEnumerator CalcSlowmo(float time, GameObject meter) {time_slowmo = time; float ptime = time; float minus = (time / 100); is_slowmo_inprogress = 1; while (i_slowmo < 100){Debug.Log(i_slowmo); meter.GetComponent<UISprite>().fillAmount = (time_slowmo / ptime); time_slowmo -= minus; i_slowmo++; yield return new WaitForSeconds(minus);slowmo_timer.GetComponent<UILabel>().text = (time_slowmo.ToString("f2"));}				Time.timeScale = 1;				audio_camera.audio.pitch = 1;				StartCoroutine_Auto( fx_effect(new Color(0, 0.5f, 1, 0), 2));				TweenAlpha.Begin(slowmo_panel, 0.25f, 0); yield return new WaitForSeconds(0.25f); slowmotion = 1; dis1.enabled = false; GameObject.Find("disortion_1").GetComponent<UISprite>().alpha = 0; dis2.enabled = false; GameObject.Find("disortion_2").GetComponent<UISprite>().alpha = 0; dis3.enabled = false; GameObject.Find("disortion_3").GetComponent<UISprite>().alpha = 0; slowmo_panel.GetComponent<UIPanel>().enabled = false; is_slowmo_inprogress = 0;}
}
