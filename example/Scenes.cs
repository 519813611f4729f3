// The host's part: builds the scenes "gra" and "upgrades" in code, as the editor's scenes would
// hold them (objects, components, inspector values), with blank placeholders for art and sound.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Static so that the scene builders, which Engine calls with no arguments, can read the
	/// server's Address for the URLs they set.
	/// </summary>
	public static GameServer server;

	/// <summary>
	/// A scene's index is its position in Engine's list, so "gra" is 0 (the one Host.Start loads)
	/// and "upgrades" is 1.
	/// </summary>
	public static void Register(GameServer gameServer)
	{
		server = gameServer;
		Engine.AddScene("gra", Gra);
		Engine.AddScene("upgrades", Upgrades);
	}

	/// <summary>
	/// Adds each given component type in the order given. With no types the result is an empty
	/// object, used here as a placeholder or a parent.
	/// </summary>
	static GameObject Obj(string name, params Type[] types)
	{
		var g = new GameObject(name);
		foreach (var t in types) g.AddComponent(t);
		return g;
	}

	static T Add<T>(string name) where T : Component => Obj(name, typeof(T)).GetComponent<T>();

	/// <summary>
	/// UIPanel is added before the extra types. A panel is built disabled with alpha 0 unless shown
	/// is true, which gives enabled with alpha 1.
	/// </summary>
	static GameObject Panel(string name, bool shown = false, params Type[] more)
	{
		var g = Obj(name, more.Prepend(typeof(UIPanel)).ToArray());
		g.GetComponent<UIPanel>().enabled = shown;
		g.GetComponent<UIPanel>().alpha = shown ? 1 : 0;
		return g;
	}

	static GameObject Label(string name, params Type[] more) => Obj(name, more.Prepend(typeof(UILabel)).ToArray());

	/// <summary>Each public field of an engine or NGUI component type still unset gets an object of its own, named after the field.</summary>
	static T Fill<T>(T script) where T : Component
	{
		// Because a field is skipped when its value is not null, whatever was assigned before Fill
		// runs is kept. The other fields get a new object named after the field with one component
		// of the field's type.
		foreach (var f in typeof(T).GetFields().Where(f => typeof(Component).IsAssignableFrom(f.FieldType) && f.FieldType.Assembly == typeof(UILabel).Assembly && f.GetValue(script) == null))
			f.SetValue(script, Obj(f.Name, f.FieldType).GetComponent(f.FieldType));
		return script;
	}

	static GameObject Prefab(string name, string tag, int layer, Vector3 scale, bool trigger, params Type[] types)
	{
		// The Collider is added before the extra types, so every prefab built here has one, even
		// when no other types are given.
		var g = Obj(name, types.Prepend(typeof(Collider)).ToArray());
		g.tag = tag;
		g.layer = layer;
		g.transform.localScale = scale;
		g.GetComponent<Collider>().isTrigger = trigger;
		return g;
	}

	static void Gra()
	{
		Add<GoogleAnalytics>("GoogleAnalytics");
		// The player's vehicle sits on layer 9 with tag Player and carries the steering and rewind
		// scripts on the same object.
		var vehicle = Obj("vehicle", typeof(Rigidbody), typeof(Collider), typeof(mainSteering), typeof(RewindManager));
		vehicle.layer = 9;
		vehicle.tag = "Player";
		vehicle.transform.localScale = new Vector3(2, 1, 2);
		var ms = vehicle.GetComponent<mainSteering>();
		ms.vehicle = vehicle;
		ms.RewindManager = vehicle.GetComponent<RewindManager>();

		// Chain vehicle, then joint, then game_camera: the camera's parent is joint, whose parent
		// is the vehicle.
		ms.joint = Obj("joint");
		ms.joint.transform.parent = vehicle.transform;
		ms.game_camera_gameObject = Obj("game_camera", typeof(Camera), typeof(camera_rotation));
		ms.game_camera_gameObject.transform.parent = ms.joint.transform;
		ms.game_camera = ms.game_camera_gameObject.GetComponent<Camera>();
		ms.game_camera_gameObject.GetComponent<camera_rotation>().mainSteering = ms;
		ms.audio_camera = Obj("AudioCamera", typeof(AudioSource));
		ms.dzwieki = Obj("dzwieki", typeof(AudioSource));
		ms.swiatlo = Obj("swiatlo", typeof(Light));
		ms.fx = Obj("fx", typeof(Renderer));
		ms.particle_1 = Obj("particle_1", typeof(ParticleSystem));
		ms.particle_2 = Obj("particle_2", typeof(ParticleSystem));
		ms.blue_fx = new Material { name = "blue_fx" };
		ms.red_fx = new Material { name = "red_fx" };
		ms.orange_fx = new Material { name = "orange_fx" };
		// All five sound fields share this one blank AudioClip instance.
		ms.invulSound = ms.hitSound = ms.nearSound = ms.bonusSound = ms.startSound = new AudioClip();
		ms.miss_label = Label("miss_label", typeof(Animation));
		ms.bonus_points_label = Label("bonus_points_label");
		ms.equation_label = Label("equation_label");
		ms.slowmo_timer = Label("slowmo_timer");
		ms.immune_timer = Label("immune_timer");
		ms.slowmo_progress = Obj("slowmo_progress", typeof(UISprite));
		ms.immune_progress = Obj("immune_progress", typeof(UISprite));
		ms.left_gradient = Obj("left_gradient", typeof(UISprite));
		ms.right_gradient = Obj("right_gradient", typeof(UISprite));
		ms.rewind_stripes = Obj("rewind_stripes");
		ms.agressive_bar = Obj("agressive_bar", typeof(UISlider));

		// Only Start_Panel and daily_challenge_panel are built visible. UI is built hidden and
		// then only enabled, so its alpha stays 0.
		var start = Panel("Start_Panel", true);
		ms.start_panel = start.GetComponent<UIPanel>();
		ms.UI_gameObject = Panel("UI", false, typeof(UI_rotation));
		ms.UI_gameObject.GetComponent<UI_rotation>().mainSteering = ms;
		ms.ui_panel = ms.UI_gameObject.GetComponent<UIPanel>();
		ms.ui_panel.enabled = true;
		ms.gameoverpanel_gameObject = Panel("gameover_panel");
		ms.gameover_panel = ms.gameoverpanel_gameObject.GetComponent<UIPanel>();
		ms.pause_panel_gameObject = Panel("pause_panel");
		ms.pause_panel = ms.pause_panel_gameObject.GetComponent<UIPanel>();
		ms.immune_panel = Panel("immune_panel");
		ms.slowmo_panel = Panel("slowmo_panel");
		ms.near_miss_panel = Panel("near_miss_panel");
		ms.second_chance_panel = Panel("second_chance_panel");
		ms.inc_event_panel = Panel("inc_event_panel");
		ms.event_now_panel = Panel("event_now_panel");
		ms.event_survived_panel = Panel("event_survived_panel");
		ms.daily_challenge_panel = Panel("daily_challenge_panel", true);
		ms.stats_panel = Panel("stats_panel");
		ms.highscores_panel1 = Panel("highscore_panel", false, typeof(UIPanelAlpha));
		ms.highscores_panel2 = Panel("distances");
		ms.highscores_panel3 = Panel("hajskory", false, typeof(UIPanelAlpha));
		// Both UIPanelAlpha values are also set to 0. The distances panel has no UIPanelAlpha.
		ms.highscores_panel1.GetComponent<UIPanelAlpha>().alpha = ms.highscores_panel3.GetComponent<UIPanelAlpha>().alpha = 0;
		// Plain empty objects with these names and no components.
		Obj("boxie");
		Obj("doubler_label");

		// obstacle is kept as a Transform, while the other prefab fields hold GameObjects. The
		// obstacles are solid colliders on layer 10 tagged Obstacle. The three bonuses are
		// triggers on layer 0, scaled 10, with their tag set to their name.
		ms.obstacle = Prefab("obstacle", "Obstacle", 10, Vector3.one, false, typeof(obstacle)).transform;
		ms.falling_obstacle = Prefab("falling_obstacle", "Obstacle", 10, Vector3.one, false, typeof(falling_obstacle));
		ms.growing_obstacle = Prefab("growing_obstacle", "Obstacle", 10, Vector3.one, false, typeof(growing_obstacle));
		ms.points_gameobject = Prefab("points", "points", 0, new Vector3(10, 10, 10), true, typeof(bonuxy));
		ms.slowmo_gameobject = Prefab("slowmo", "slowmo", 0, new Vector3(10, 10, 10), true, typeof(bonuxy));
		ms.immune_gameobject = Prefab("immune", "immune", 0, new Vector3(10, 10, 10), true, typeof(bonuxy));
		ms.big_cubes = Obj("big_cubes", typeof(bigcube_tween_rotation));
		// big_cubes gets three children: two solid event_cube walls at x = -40 and x = 40, and a
		// trigger checkpoint at z = 300. The layer is picked by tag, so "event_cube" gives 10 and
		// anything else gives 0.
		foreach (var (name, tag, pos, scale, trigger) in new[] {
			("event_cube", "event_cube", new Vector3(-40, 0, 0), new Vector3(20, 200, 600), false),
			("event_cube", "event_cube", new Vector3(40, 0, 0), new Vector3(20, 200, 600), false),
			("checkpoint", "checkpoint", new Vector3(0, 0, 300), new Vector3(60, 200, 2), true) })
		{
			var part = Prefab(name, tag, tag == "event_cube" ? 10 : 0, scale, trigger);
			part.transform.parent = ms.big_cubes.transform;
			part.transform.localPosition = pos;
		}
		// These objects are marked only after they are fully built. Engine.Prefab recurses, so the
		// children of big_cubes become prefabs too and are left out of Find, updates and Awake.
		foreach (var p in new[] { ms.obstacle.gameObject, ms.falling_obstacle, ms.growing_obstacle, ms.points_gameobject, ms.slowmo_gameobject, ms.immune_gameobject, ms.big_cubes })
			Engine.Prefab(p);

		var scores = Add<highscores>("highscores");
		var dists = Add<best_distances>("best_distances");
		// Both lists hold 10 entries, matching the labels score_0 to score_9 and dist_0 to dist_9
		// built next.
		scores.highscoresCount = dists.highscoresCount = 10;
		for (int i = 0; i < 10; i++) { Label("score_" + i); Label("dist_" + i); }
		ms.highscores = scores;
		ms.best_distances = dists;

		var upgrcount = Label("upgrcount", typeof(labelzmiana));
		upgrcount.GetComponent<labelzmiana>().freq = 0.5f;
		ms.upgrcount = upgrcount.GetComponent<UILabel>();
		// One object carries both the UILabel and the labelzmiana script, and ms holds each of
		// them separately.
		ms.labelzmiana = upgrcount.GetComponent<labelzmiana>();

		var dis = Obj("disortion", typeof(UISprite), typeof(disortion)).GetComponent<disortion>();
		dis.voxel_rush = Obj("voxel_rush");
		dis.red_voxel = Obj("red_voxel", typeof(UISprite));
		dis.blue_voxel = Obj("blue_voxel", typeof(UISprite));
		// The disortion sprite and its red and blue voxel sprites all start at alpha 0.
		dis.GetComponent<UISprite>().alpha = dis.red_voxel.GetComponent<UISprite>().alpha = dis.blue_voxel.GetComponent<UISprite>().alpha = 0;
		ms.disortion = dis;
		// Three slow-motion sprites, disortion_1 to disortion_3, each start disabled and at alpha
		// 0, and all get the same four limits.
		var slow = new disortion_slowmotion[3];
		for (int i = 0; i < 3; i++)
		{
			slow[i] = Obj("disortion_" + (i + 1), typeof(UISprite), typeof(disortion_slowmotion)).GetComponent<disortion_slowmotion>();
			slow[i].enabled = false;
			slow[i].GetComponent<UISprite>().alpha = 0;
			(slow[i].up_limit, slow[i].down_limit, slow[i].height_min, slow[i].height_max) = (200, -200, 10, 60);
		}
		(ms.dis1, ms.dis2, ms.dis3) = (slow[0], slow[1], slow[2]);

		var ach = Add<achievements>("achievements");
		ach.mainSteering = ms;
		// Seven achievements, each with a threshold in prefValue and a points value.
		ach.Acziwmenty = new[] {
			new Achievement { name = "first_flight", typ = typy.zagrania, prefValue = 0, points = 100 },
			new Achievement { name = "score_10k", typ = typy.wynik, prefValue = 10000, points = 500 },
			new Achievement { name = "far_1k", typ = typy.dystans, prefValue = 1000, points = 500 },
			new Achievement { name = "misses_10", typ = typy.near_missy, prefValue = 10, points = 500 },
			new Achievement { name = "total_score_100k", typ = typy.wynik_ogolem, prefValue = 100000, points = 1000 },
			new Achievement { name = "total_distance_10k", typ = typy.dystans_ogolem, prefValue = 10000, points = 1000 },
			new Achievement { name = "total_misses_100", typ = typy.near_missy_ogolem, prefValue = 100, points = 1000 } };
		ms.achievements = ach;

		// Fill runs before the assignments below; dailyDonePanel is a GameObject, not a Component,
		// so Fill does not cover it.
		var daily = Fill(Add<dailyChallenge>("dailyChallenge"));
		daily.mainSteering = ms;
		daily.dailys = new[] {
			new Challenge { desc = "Fly 2000 in one run", typ = aleCo.dystans_raz, prefValue = 2000, reward = 10000 },
			new Challenge { desc = "Score 20000 in one run", typ = aleCo.wynik_raz, prefValue = 20000, reward = 10000 },
			new Challenge { desc = "Make 10 near misses in one run", typ = aleCo.near_missy_raz, prefValue = 10, reward = 15000 },
			new Challenge { desc = "Score 50000 today", typ = aleCo.wynik_w_paru, prefValue = 50000, reward = 20000 },
			new Challenge { desc = "Fly 5000 today", typ = aleCo.dystans_w_paru, prefValue = 5000, reward = 20000 },
			new Challenge { desc = "Make 30 near misses today", typ = aleCo.near_missy_w_paru, prefValue = 30, reward = 20000 },
			new Challenge { desc = "Reach a combo of 5", typ = aleCo.combo, prefValue = 5, reward = 15000 },
			new Challenge { desc = "Collect 5 bonuses in one run", typ = aleCo.bonuxy_zebrane, prefValue = 5, reward = 15000 } };
		daily.dailyDonePanel = Panel("dailyDonePanel");
		ms.dailyChallenge = daily;
		var dp = Add<dailyPanel>("dailyPanel");
		dp.background = Obj("daily_background");
		// dailyPanel and schowajDailyPanel both act on the same daily_challenge_panel object that
		// ms holds.
		dp.panel = ms.daily_challenge_panel;
		Add<schowajDailyPanel>("schowajDailyPanel").panel = ms.daily_challenge_panel;

		var mod = Fill(Panel("modulesBehavior", false, typeof(modulesBehavior)).GetComponent<modulesBehavior>());
		// Each UISprite field of modulesBehavior starts dimmed to alpha 0.3. This step relies on
		// Fill having given each of those fields an object just above.
		foreach (var f in typeof(modulesBehavior).GetFields().Where(f => f.FieldType == typeof(UISprite))) ((UISprite)f.GetValue(mod)).alpha = 0.3f;
		ms.modulesBehavior = mod;

		var stat = Label("statystyki", typeof(statystyki)).GetComponent<statystyki>();
		var submit = Add<submitPlay>("submitPlay");
		(submit.mainSteering, submit.statystyki, submit.URL) = (ms, stat, server.Address + "submitPlay.php");
		ms.submitPlay = submit;
		var login = Add<test>("test");
		(login.mainSteering, login.URL) = (ms, server.Address + "welcome.php");
		var better = Add<getBetter>("getBetter");
		(better.mainSteering, better.URL) = (ms, server.Address + "getBetter.php");
		var notif = Fill(Add<notify>("notify"));
		(notif.mainSteering, notif.URL, notif.notif_panel) = (ms, server.Address + "getNotifs.php", Panel("notif_panel"));
		var click = Add<notifyClick>("notifyClick");
		(click.notify, click.notifypanel) = (notif, notif.notif_panel);

		var first = Add<firstRun>("firstRun");
		(first.start_panel, first.daily_challenge_panel, first.mainSteering, first.cyferka) = (start, ms.daily_challenge_panel, ms, 1);
		first.first_startup_panel = Panel("first_startup_panel");
		(first.tutorial1, first.tutorial2, first.tutorial3, first.tutorial4) = (Panel("tutorial1"), Panel("tutorial2"), Panel("tutorial3"), Panel("tutorial4"));
		(first.smartphone, first.smartphone2) = (Obj("smartphone"), Obj("smartphone2"));
		Label("yourname");

		var bars = new[] { Obj("sensitivity_bar", typeof(UISlider)), Obj("sensitivity_bar2", typeof(UISlider)) };
		(ms.sensitivity_bar, ms.sensitivity_bar2) = (bars[0], bars[1]);
		// The two sensitivity bars are cross-linked. Each reports to the vehicle with its own
		// message, and its SavedSlider gets the other bar's slider as sSlider. For example, when i
		// = 1, mSlider is sensitivity_bar2's slider and sSlider is sensitivity_bar's.
		for (int i = 0; i < 2; i++)
		{
			var slider = bars[i].GetComponent<UISlider>();
			(slider.eventReceiver, slider.functionName) = (vehicle, i == 0 ? "OnSliderChange" : "OnSliderChangeTwo");
			var saved = bars[i].AddComponent<SavedSlider>();
			(saved.mainSteering, saved.mSlider, saved.sSlider) = (ms, slider, bars[1 - i].GetComponent<UISlider>());
		}
		// Each checkbox gets keyName and sends functionName to the vehicle. "music_option" uses
		// the key "music", while the other two use their own names.
		foreach (var (name, key, message) in new[] { ("axis_invert", "axis_invert", "OnActivate"), ("sounds", "sounds", "OnCheckbox"), ("music_option", "music", "OnCheckbox") })
		{
			var box = Add<UICheckbox>(name);
			(box.keyName, box.eventReceiver, box.functionName) = (key, vehicle, message);
		}
		// An object named music with a sprite, separate from the music_option checkbox.
		Obj("music", typeof(UISprite));
		Add<musicToggle>("musicToggle");

		var startButton = Add<start>("start");
		(startButton.mainSteering, startButton.menu) = (ms, start);
		Add<reset>("reset").mainSteering = ms;
		Add<resume>("resume").mainSteering = ms;
		Add<exit_to_main>("exit_to_main").mainSteering = ms;
		Add<upgrades>("upgrades").mainSteering = ms;
		Add<debugExecutor>("debugExecutor").mainSteering = ms;
		Add<highscore_button>("highscore_button");
		var selector = Add<panelSelector>("panelSelector");
		(selector.box, selector.scores, selector.distances, selector.x1, selector.x2) = (Obj("box"), ms.highscores_panel1, ms.highscores_panel2, -150, 150);
		// klikacz_distances gets source 1 and klikacz_scores gets source 2, and both point at the
		// one panelSelector.
		foreach (var (name, source) in new[] { ("klikacz_distances", 1), ("klikacz_scores", 2) })
		{
			var tab = Add<klikacz>(name);
			(tab.panelSelector, tab.source) = (selector, source);
		}
		var about = Panel("about_panel");
		var show = Add<panelpokasz>("panelpokasz");
		var hide = Add<panelpokasz>("panelpokasz_hide");
		(show.panel, hide.panel, hide.czy_schowac) = (about, about, true);
		var back = Fill(Add<backFromAbout>("backFromAbout"));
		back.aboutPanel = about.GetComponent<UIPanel>();
		var stats = Add<stats>("stats");
		(stats.panel, stats.mainSteering, stats.czo) = (ms.stats_panel, ms, 1);
		var statsBack = Add<stats_back>("stats_back");
		(statsBack.panel, statsBack.mainSteering, statsBack.czo) = (ms.stats_panel, ms, 0);
		Add<o>("o").panel = Panel("o_panel");
		Panel("first_time_notif", false, typeof(firstTimeNotif)).GetComponent<firstTimeNotif>().key = "first_time_notif";
		Obj("pingpong", typeof(Renderer), typeof(pingpong));
		Panel("tweener", false, typeof(tweener)).GetComponent<tweener>().to = new Vector3(0, 0, 0);

		// Three spline objects, each with a Spline and a SplineMesh. NodeMaker gets the first two
		// and SecondSpline the third.
		var path = Obj("spline_path", typeof(Spline), typeof(SplineMesh));
		var pathB = Obj("splineB_path", typeof(Spline), typeof(SplineMesh));
		var nodes = Add<NodeMaker>("NodeMaker");
		(nodes.spline_path, nodes.spline_path_mesh, nodes.spline_path_gameObject) = (path.GetComponent<Spline>(), path.GetComponent<SplineMesh>(), path);
		(nodes.splineB_path, nodes.splineB_path_mesh, nodes.splineB_path_gameObject) = (pathB.GetComponent<Spline>(), pathB.GetComponent<SplineMesh>(), pathB);
		var pathC = Obj("splineC_path", typeof(Spline), typeof(SplineMesh));
		var second = Add<SecondSpline>("SecondSpline");
		(second.spline_path, second.spline_path_mesh, second.spline_path_gameObject) = (pathC.GetComponent<Spline>(), pathC.GetComponent<SplineMesh>(), pathC);
		// Ties each SplineMesh to the Spline on its own object.
		foreach (var p in new[] { path, pathB, pathC }) p.GetComponent<SplineMesh>().spline = p.GetComponent<Spline>();
		var plane = Obj("plane");
		// plane is marked as a prefab and handed to plane_creator.
		Engine.Prefab(plane);
		Add<plane_creator>("plane_creator").plane = plane;
		// ms.spline is the same Spline that NodeMaker holds as spline_path.
		ms.spline = path.GetComponent<Spline>();
		// Fill runs last, so every explicit assignment above is kept and only the component fields
		// of ms still null get placeholder objects.
		Fill(ms);
	}

	static void Upgrades()
	{
		// This scene builds its own GoogleAnalytics object because Load destroys every object of
		// the previous scene.
		Add<GoogleAnalytics>("GoogleAnalytics");
		var labels = Add<labels>("labels");
		// Reflection fills the fields named part plus _bar, _info and _cost. For example, "accel"
		// puts a slider into accel_bar and labels into accel_info and accel_cost. A name with no
		// such field makes GetField return null, and SetValue then throws.
		foreach (var part in new[] { "immune", "slowmo", "rate", "bonus", "accel", "rebirth", "event_f", "event_b" })
		{
			typeof(labels).GetField(part + "_bar").SetValue(labels, Obj(part + "_bar", typeof(UISlider)));
			typeof(labels).GetField(part + "_info").SetValue(labels, Label(part + "_info"));
			typeof(labels).GetField(part + "_cost").SetValue(labels, Label(part + "_cost"));
		}
		labels.header = Label("header");
		// Built with Obj rather than Panel, so only its alpha is set to 0.
		var not = Obj("notenaf", typeof(UIPanel), typeof(notenaf)).GetComponent<notenaf>();
		not.GetComponent<UIPanel>().alpha = 0;
		(not.label_1, not.label_2, not.label_3) = (Add<UILabel>("label_1"), Add<UILabel>("label_2"), Add<UILabel>("label_3"));
		(not.label_1.text, not.label_2.text) = ("upgrade", "bought");
		(labels.label_1, labels.label_2, labels.label_3, labels.not_enough) = (not.label_1, not.label_2, not.label_3, not);
		// Fill runs after the explicit assignments, so it only fills component fields of labels
		// that are still null.
		Fill(labels);

		// Each upgrade button is named after its script type, which is why
		// GameObject.Find("rebirth") below finds the rebirth button. labels and not_enough are set
		// by reflection on fields of those names.
		foreach (var type in new[] { typeof(accel), typeof(points), typeof(spawn), typeof(slowmo), typeof(immune), typeof(event_f), typeof(event_b), typeof(rebirth) })
		{
			var button = Obj(type.Name, type).GetComponent(type);
			type.GetField("labels").SetValue(button, labels);
			type.GetField("not_enough").SetValue(button, not);
		}
		GameObject.Find("rebirth").GetComponent<rebirth>().shield_module_not_panel = Panel("shield_module_not_panel");
		// Three power-ups, each with a price in koszt and the key stored in playerpref, such as
		// headstart_count.
		foreach (var (name, price, key) in new[] { ("headstart", 5000, "headstart_count"), ("headstart2", 10000, "headstart2_count"), ("shield", 15000, "shield_count") })
		{
			var p = Add<power_upper>("power_upper_" + name);
			(p.koszt, p.playerpref, p.labels, p.not_enough) = (price, key, labels, not);
		}
		// Module purchases use the key name plus "_module", for example shield_module, and each
		// gets its own shadow sprite.
		foreach (var (name, price) in new[] { ("shield", 50000), ("trail", 30000), ("event", 40000) })
		{
			var m = Add<modulePurchase>("modulePurchase_" + name);
			(m.cost, m.playerpref, m.labels, m.not_enough, m.shadow) = (price, name + "_module", labels, not, Obj(name + "_shadow", typeof(UISprite)));
		}

		var store = Add<store_handler>("store_handler");
		store.stripes = Obj("stripes");
		(store.pos_1, store.pos_2, store.pos_3, store.pos_4) = (200, 100, 0, -100);
		(store.upgrades_label, store.power_ups_label, store.store_label, store.modules_label) = (Label("upgrades_label"), Label("power_ups_label"), Label("store_label"), Label("modules_label"));
		(store.upgrades, store.power_ups, store.modules, store.store) = (Panel("upgrades_panel"), Panel("power_ups"), Panel("modules"), Panel("store"));
		// State buttons 1 to 4 all point at the one store_handler, each with its own state number.
		for (int i = 1; i <= 4; i++)
		{
			var b = Add<state_button>("state_button_" + i);
			(b.store_handler, b.state) = (store, i);
		}
		Add<back>("back");
	}
}
