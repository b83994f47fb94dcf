/*
 * Builds in code the object trees each level holds and hands the builders to Engine. Register adds
 * Music, Menu and BLMain1 to BLMain60 in build order, plus four sound clips and two GameObject
 * resources. Engine runs a builder each time its level loads, so the builder's objects are created
 * fresh in the scene at that point. The resources are built once, and AddResource takes their
 * trees out of the scene, so their scripts get no messages. Obj, Button and Toggle make a named
 * child at a local position and wire a control to the script method that a tap sends.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds the scenes and resources that the engine would load, as the game's scenes hold them: the
/// named objects, their scripts and the public fields and buttons that the scenes wire.
/// </summary>
public static class Scenes {
	/// <summary>
	/// Set on the first call so that later calls add nothing; levels is a list, so a second pass
	/// would append all 62 levels again.
	/// </summary>
	static bool registered;

	public static void Register() {
		if (registered) return;
		registered = true;
		Engine.AddLevel("Music", Music);
		Engine.AddLevel("Menu", Menu);
		for (int n = 1; n <= 60; n++) {
			// Copies the loop variable so that each lambda keeps its own number; a for loop's
			// variable is shared by all closures, so without the copy every level would be built
			// as 61.
			int level = n;
			Engine.AddLevel("BLMain" + level, () => Level(level));
		}
		foreach (string clip in new[] { "buttonSound", "zhuangMoTou", "bonus!", "loose_level" }) {
			Engine.AddResource(clip, new AudioClip { name = clip });
		}
		Engine.AddResource("duigou", new GameObject("duigou"));
		// AllForMenu runs here, before Restart: its objects join the scene when constructed, and
		// AddResource then removes the whole tree.
		Engine.AddResource("AllForMenu", AllForMenu());
	}

	/// <summary>Finds an object by a path of names: the first found in the scene, the rest its children.</summary>
	public static GameObject Find(string path) {
		// Only the first name is searched scene-wide, and only among live objects. If it is
		// missing, a one-name path returns null and a longer path throws NullReferenceException. A
		// later name that no child has makes First throw. Example: Panel/Menu/Start finds Panel,
		// then its child Menu, then Menu's child Start.
		string[] names = path.Split('/');
		GameObject go = GameObject.Find(names[0]);
		foreach (string name in names.Skip(1)) {
			// Children are searched in the order they were added, so the first child with a
			// duplicate name wins.
			go = Enumerable.Range(0, go.transform.childCount).Select(i => go.transform.GetChild(i).gameObject).First(c => c.name == name);
		}
		return go;
	}

	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0) {
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		// The local position is set after parenting, and the parent setter keeps world position,
		// so x, y and z end up relative to the parent.
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static UIButton Button(GameObject panel, string name, MonoBehaviour script, string method, string bringIn = null) {
		var button = Obj(name, panel).AddComponent<UIButton>();
		button.scriptWithMethodToInvoke = script;
		button.methodToInvoke = method;
		// bringIn names a sibling panel that the nearest UIPanelManager above brings in on a tap,
		// before the method is sent; null brings in nothing.
		button.panel = bringIn;
		return button;
	}

	static UIStateToggleBtn Toggle(GameObject parent, string name, MonoBehaviour script, string method, params string[] states) {
		var toggle = Obj(name, parent).AddComponent<UIStateToggleBtn>();
		// The toggle starts in its first state, and each tap moves to the next state before
		// sending the method.
		toggle.states = states;
		toggle.scriptWithMethodToInvoke = script;
		toggle.methodToInvoke = method;
		return toggle;
	}

	static void Music() {
		var fx = Obj("FXSOUND");
		var sound = fx.AddComponent<FXSound>();
		fx.AddComponent<AudioSource>();
		sound.pic_loading = new Texture2D { name = "pic_loading" };
		var loading = Obj("Loading", fx);
		loading.AddComponent<GUITexture>();
		loading.AddComponent<ChangeTO>();
		sound.BGSound = Obj("BGSound", fx).AddComponent<AudioSource>();
		Obj("DontDestroy").AddComponent<DontDestroy>();
		var music = Obj("MusicScene").AddComponent<ForMusicScene>();
		music.fxSound = sound;
		music.BGSound = sound.BGSound;
	}

	static void Menu() {
		var menu = Obj("!Manager").AddComponent<ForEZMenu>();
		var panels = Obj("Panel");
		panels.AddComponent<UIPanelManager>();

		var main = Obj("Menu", panels);
		Button(main, "BangZhu", menu, "Menu_BangZhu", "Help");
		Button(main, "Exit", menu, "Menu_Exit", "RealQuit");
		Button(main, "About", menu, "Menu_About", "About");
		Button(main, "Start", menu, "Menu_Start", "Start");
		menu.myUIStateToggleBtn = Toggle(main, "YinYue", menu, "Menu_YinYue", "On", "Off");

		var help = Obj("Help", panels);
		menu.NextButton = Button(help, "Next", menu, "Help_Next").gameObject;
		menu.LastButton = Button(help, "Last", menu, "Help_Last").gameObject;
		Button(help, "Retrun", menu, "Help_Retrun", "Menu");
		menu.HelpLogo = Obj("HelpLogo", help);
		menu.helpLogo = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// Pages sit 320 apart along x (at 0, 320 and 640 within HelpLogo), and only the first
			// starts active.
			menu.helpLogo[i] = Obj("HelpPage" + (i + 1), menu.HelpLogo, 320 * i);
			menu.helpLogo[i].active = i == 0;
		}

		Button(Obj("About", panels), "Retrun", menu, "About_Retrun", "Menu");
		var quit = Obj("RealQuit", panels);
		// These two buttons name no script, so a tap on shi sends nothing and a tap on fou only
		// brings the Menu panel back.
		Button(quit, "shi", null, "RealQuit_shi");
		Button(quit, "fou", null, "RealQuit_fou", "Menu");

		var start = Obj("Start", panels);
		Button(start, "fanhui", menu, "Start_fanhui", "Menu");
		Button(start, "luxiang", menu, "Start_luxiang");
		Button(start, "kaishiyouxi", menu, "Start_kaishiyouxi");
		var select = Obj("secondManager").AddComponent<levelSelect>();
		select.StartLight = new UIButton[6];
		select.levelPanel = new GameObject[6];
		select.level = new GameObject[60];
		var levelPanel = Obj("LevelPanel", start);
		var items = levelPanel.AddComponent<GetItemAsMySceneItem>();
		// Resources.Load finds duigou because Register added it before any level loads.
		items.duigou = (GameObject)Resources.Load("duigou");
		items.levelButton = new UIButton[60];
		for (int p = 0; p < 6; p++) {
			select.StartLight[p] = Button(start, "Page" + (p + 1), select, "lightControl" + (p + 1));
			// Levels1 sits at y 0 and every other page at y -200. Level n lands on page (n - 1) /
			// 10 at index n - 1 of both arrays; Level23, for example, is in Levels3 at index 22.
			select.levelPanel[p] = Obj("Levels" + (p + 1), levelPanel, 0, p == 0 ? 0 : -200);
			for (int n = p * 10 + 1; n <= p * 10 + 10; n++) {
				items.levelButton[n - 1] = Button(select.levelPanel[p], "Level" + n, null, "selectLevel" + n);
				select.level[n - 1] = items.levelButton[n - 1].gameObject;
			}
		}

		var mode = Obj("FangShi", panels);
		Button(mode, "yaoGan", null, "FangShi_yaoGan");
		Button(mode, "zhongLi", null, "FangShi_zhongLi");
		Button(mode, "shi", null, "FangShi_shi", "Start");

		var model = Obj("MenuModel");
		model.AddComponent<MenuModelRotate>();
		Obj("Spinner", model).AddComponent<AutoRotate>();
	}

	static GameObject AllForMenu() {
		var root = new GameObject("AllForMenu");
		var panel = Obj("panel", root).AddComponent<UIPanelManager>();
		var controller = Obj("MenuConroller", root).AddComponent<MenuConroller>();
		string[][] panels = {
			new[] { "zanting", "jixu", "chongxin", "candan" }, new[] { "queren", "shi", "fou" },
			new[] { "shengli", "candan", "xiaYiGuan" }, new[] { "shengli_Vedio", "candan", "xiaYiGuan" },
			new[] { "PassAll", "candan" }, new[] { "PassAll__Vedio", "candan" }, new[] { "shibai", "chongxin", "candan" } };
		foreach (string[] p in panels) {
			var go = Obj(p[0], panel.gameObject);
			// The four win panels share the shengli_ handlers, so candan on PassAll sends
			// shengli_candan; zanting, queren and shibai use their own names.
			string prefix = p[0] == "zanting" || p[0] == "queren" || p[0] == "shibai" ? p[0] : "shengli";
			foreach (string b in p.Skip(1)) Button(go, b, controller, prefix + "_" + b);
		}
		var pause = Toggle(root, "button", controller, "PauseButton", "zanting", "kaishi");
		var time = Obj("Time", root);
		time.tag = "MyForTime";
		time.AddComponent<SpriteText>();
		var forTime = time.AddComponent<ForTime>();
		var liveTime = Obj("LiveTime", root);
		liveTime.AddComponent<SpriteText>();
		liveTime.AddComponent<AgainForTime>().myForTime = forTime;
		var levelText = Obj("LevelText", root);
		levelText.AddComponent<SpriteText>();
		levelText.AddComponent<ForLevelText>();
		var bounds = Obj("Bounds", root, 0, -10, 0);
		// A trigger 10 units below the root, wired to the same controller as the panels.
		bounds.AddComponent<Collider>().isTrigger = true;
		bounds.AddComponent<ForBounds>().myMenuConroller = controller;
		controller.myUIPanelManager = panel;
		controller.myStateToggleBtn = pause;
		controller.myForTime = forTime;
		return root;
	}

	static void Level(int n) {
		string level = "BLMain" + n;
		var scenes = Obj("Scenes");
		var control = scenes.AddComponent<ScenesController>();
		// The camera sits 50 units back on z, at the same depth as no other object.
		control.controlCamera = Obj("Camera", null, 0, 0, -50).AddComponent<Camera>();
		scenes.AddComponent<NewScenesController>();
		scenes.AddComponent<Animation>().AddClip(Clip(), level + "AnimationScenes");
		var board = Obj("DaDi", scenes);
		board.transform.localScale = new Vector3(10, 1, 10);
		// DaDi is scaled 10 by 10 on x and z and has a non-trigger collider, so a ray from the
		// camera can hit it within 5 units of its centre.
		board.AddComponent<Collider>();
		var goals = Obj("GuoGuan", scenes);
		goals.AddComponent<ForGuoGuan>();
		foreach (float x in new[] { -3f, 3f }) {
			var goal = Obj("guoguan", goals, x, 0, 3);
			goal.AddComponent<ForZhongDianItem>();
			goal.AddComponent<Collider>().isTrigger = true;
		}
		Obj("dong", scenes, 0, 0, -3).AddComponent<Collider>().isTrigger = true;
		foreach (string zone in new[] { "chili", "xili" }) {
			var go = Obj(zone, scenes, zone == "chili" ? -3 : 3, 0, -3);
			go.AddComponent<Collider>().isTrigger = true;
			go.AddComponent<ForXiChiLi>();
		}
		for (int i = 0; i < 3; i++) {
			// The balls are root objects, not children of Scenes, so turning the board leaves
			// their positions unchanged. They start at x -1, 0 and 1, at height 0.5.
			var ball = Obj("qiu", null, i - 1, 0.5f, 0);
			ball.tag = "ball";
			ball.AddComponent<qiu>();
			ball.AddComponent<FixedBall>();
			ball.AddComponent<Rigidbody>();
			ball.AddComponent<Collider>();
			// Clip names carry the level, so level 7's balls hold BLMain7Animation and the Scenes
			// object holds BLMain7AnimationScenes.
			ball.AddComponent<Animation>().AddClip(Clip(), level + "Animation");
		}
		Obj("!Manager").AddComponent<ForZhongDian>();
		Obj("Vedio");
	}

	/// <summary>A blank clip one second long.</summary>
	static AnimationClip Clip() {
		var curve = new AnimationCurve();
		curve.AddKey(0, 0);
		curve.AddKey(1, 0);
		var clip = new AnimationClip();
		// Both keys are added before SetCurve, because the clip takes the curve's last key time
		// when it is set; this gives a length of 1 s.
		clip.SetCurve(string.Empty, typeof(Transform), "localPosition.x", curve);
		return clip;
	}
}
