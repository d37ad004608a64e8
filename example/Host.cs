// Example host, a stand-in for the Unity player: it builds each screen with the game's scripts
// wired as its scene would hold them (the scenes themselves are not written), runs Awake, Start and
// Update in Unity's order, and takes a player's commands from standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host {
	/// <summary>
	/// The screen as Load got it: boxed 0 for home, a string for a named screen, or another int for
	/// a level.
	/// </summary>
	public static object screen;
	public static List<GameObject> objs = new List<GameObject>();
	/// <summary>
	/// Objects that have had Start. HashSet.Add tells Frame which objects are new, so Start runs
	/// once per object per screen.
	/// </summary>
	static HashSet<GameObject> started = new HashSet<GameObject>();
	/// <summary>
	/// The state lines printed last, so Print can write only the lines that changed.
	/// </summary>
	static List<string> shown = new List<string>();

	// The optional argument is the saved progress, PlayerPrefs "Lev".
	static void Main(string[] args) {
		// int.Parse throws on a non-number here, before any screen loads, and nothing catches it.
		if (args.Length > 0) PlayerPrefs.SetInt("Lev", int.Parse(args[0]));
		Load(0);
		Print();
		// Stops once a script has called Application.Quit or input runs out. State is printed
		// after every command, even one that failed.
		for (string line; !Application.quit && (line = Console.ReadLine()) != null; ) {
			// SendMessage calls methods through reflection, which wraps a script's exception in
			// another one, so the inner exception carries the script's own message.
			try { Run(line); } catch (Exception e) { Console.WriteLine("? " + (e.InnerException ?? e).Message); }
			Print();
		}
	}

	public static void Load(object name) {
		// Cleared first because Frame and Run reload whenever level is set, so a leftover request
		// would load the screen again and again.
		Application.level = null;
		screen = name;
		objs.Clear();
		started.Clear();
		shown.Clear();
		Console.WriteLine("screen: " + name);
		// Order matters: case 0 must come before the int pattern, which takes every other number
		// as a level. An unknown name builds nothing.
		switch (name) {
			case 0: Home(); break;
			case "guns": Guns(); break;
			case "levels": Levels(0); break;
			case "levels2": Levels(5); break;
			case int n: Level(n); break;
		}
		// Awake goes to every object, hidden ones too, in build order.
		foreach (GameObject o in objs.ToList()) o.SendMessage("Awake");
		// One frame runs at once, so every active script has had Start and one Update before the
		// first command.
		Frame(null);
	}

	public static void Frame(string key) {
		Input.keyUp = key;
		// A fixed step of 1/60 s, so 60 frames move Time.time on by one second; Destroy delays and
		// script timers advance this way under frames N.
		Time.deltaTime = 1 / 60f;
		Time.time += Time.deltaTime;
		// Snapshot taken at the start of the frame. Destroyed objects compare equal to null,
		// hidden ones are skipped, and anything shown during the frame waits for the next one.
		List<GameObject> live = objs.Where(o => o != null && o.activeSelf).ToList();
		// Every new object gets Start before any object gets Update. An object built hidden gets
		// Start in the first frame it is active.
		foreach (GameObject o in live) if (started.Add(o)) o.SendMessage("Start");
		// Checked again because an earlier Update in the same frame may have hidden or destroyed
		// this object.
		foreach (GameObject o in live) if (o != null && o.activeSelf) o.SendMessage("Update");
		Input.keyUp = null;
		// A LoadLevel from any script takes effect only after every Update of the frame has run.
		if (Application.level != null) Load(Application.level);
	}

	public static void Run(string line) {
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (w.Length > 0 ? w[0] : "") {
			case "escape": Frame("escape"); break;
			case "frames": for (int i = int.Parse(w[1]); i > 0 && !Application.quit; i--) Frame(null); break;
			// The optional argument is passed as an int when it parses and as the raw string
			// otherwise. For example, "LoadLevel 2" passes 2 and "LoadLevel guns" passes "guns";
			// methods without parameters receive nothing.
			case "click": Find(w[1]).SendMessage(w[2], w.Length < 4 ? null : int.TryParse(w[3], out int n) ? n : w[3]); break;
			case "touch":
				GameObject obj = Find(w[1]), other = Find(w[2]);
				// Only obj gets the two messages: one carries other's Collider (null if other has
				// none), the other a Collision naming other.
				obj.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
				obj.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
				break;
			case "show": Find(w[1]).SetActive(true); break;
			// What the game's missing code would set, such as an enemy's attack: set blinking.inAttakingPose true
			case "set":
				// The class is looked up in the game scripts' assembly. The target passed is null,
				// so only static fields can be set, and the text is converted to the field's type.
				FieldInfo field = typeof(Enemy).Assembly.GetType(w[1].Split('.')[0]).GetField(w[1].Split('.')[1]);
				field.SetValue(null, Convert.ChangeType(w[2], field.FieldType));
				break;
			default: Console.WriteLine("commands: escape, frames N, click OBJECT METHOD [ARG], touch OBJECT OTHER, show OBJECT, set CLASS.FIELD VALUE"); break;
		}
		// A screen change asked for by a command outside any frame, such as a click, loads now
		// rather than on the next frame.
		if (Application.level != null) Load(Application.level);
	}

	public static GameObject Find(string name) {
		// Returns the first object of that name that is not destroyed; First throws when there is
		// none.
		return objs.First(o => o != null && o.name == name);
	}

	static void Print() {
		List<string> now = State().ToList();
		// Prints only lines that were not in the last print; a line that has disappeared is not
		// reported.
		foreach (string s in now.Except(shown)) Console.WriteLine(s);
		shown = now;
	}

	static IEnumerable<string> State() {
		foreach (GameObject o in objs) {
			// The overloaded == is true for a destroyed object, whose reference is still in objs,
			// so its name can still be read.
			if (o == null) { yield return o.name + ": gone"; continue; }
			Vector3 p = o.transform.position;
			string s = o.name + ": " + (o.activeSelf ? "shown" : "hidden") + $", at ({p.x}, {p.y}, {p.z}), tag {o.tag}";
			if (o.GetComponent<Text>() != null) s += $", text \"{o.GetComponent<Text>().text}\"";
			GUITexture g = o.GetComponent<GUITexture>();
			if (g != null) s += $", texture {(g.enabled ? "on" : "off")} alpha {g.color.a:0.00}";
			if (o.GetComponent<Animator>() != null) s += ", isWalktoRun " + o.GetComponent<Animator>().GetBool("isWalktoRun");
			// Lists each script's own public primitive fields. DeclaredOnly leaves out inherited
			// ones such as enabled, and strings are not primitive.
			foreach (MonoBehaviour c in o.GetComponents<MonoBehaviour>())
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) if (f.FieldType.IsPrimitive) s += $", {f.Name} {f.GetValue(c)}";
			yield return s;
		}
		yield return $"pause {ExitMenu.isPauseMenu}, exit alert {homebuttonscripts.isHomepage}, gun {gunsetting.gunvalue}, level complete {DialogScript.isLevelComplete}, "
			+ $"player attacked {Enemy.isPlayerAttacked}, escaped {DialogScript.TotalGoOut}, sound paused {AudioListener.pause}, zoom {FPSInputController.isZoomingIn}, "
			+ $"mouse locked {MouseLock.MouseLocked}, attack pose {blinking.inAttakingPose}";
		if (Application.quit) yield return "quit";
	}

	/// <summary>
	/// The order in which objects are built is the order of Awake, Start and Update within a frame.
	/// </summary>
	static GameObject Obj(string name, bool active = true) {
		GameObject o = new GameObject(name);
		o.SetActive(active);
		objs.Add(o);
		return o;
	}

	static GameObject Label(string name, string text) {
		GameObject o = Obj(name);
		o.AddComponent<Text>().text = text;
		return o;
	}

	static void Home() {
		Obj("splash").AddComponent<SplashAdsSr>();
		Obj("home").AddComponent<homebuttonscripts>().exitAlert = Obj("exitAlert", false);
		SoundSetting sound = Obj("soundButton").AddComponent<SoundSetting>();
		sound.soundText = Label("sound", "sound");
		sound.soundOfftext = Label("soundOff", "sound off");
	}

	static void Guns() {
		GameObject gun1 = Obj("gun1"), gun2 = Obj("gun2"), prev = Obj("prev"), next = Obj("next");
		// Each button carries its own gunsetting with the same wiring, so a click sent to either
		// one finds a fully wired script.
		foreach (GameObject button in new[] { prev, next }) {
			gunsetting g = button.AddComponent<gunsetting>();
			g.gun1 = gun1;
			g.gun2 = gun2;
			g.buttonhide1 = prev;
			g.buttonhide2 = next;
		}
		Obj("back").AddComponent<StartAppBackPlugin>();
	}

	/// <summary>
	/// before is the number of earlier levels. 0 builds level1 to level5 with lock1 to lock5; 5
	/// builds level6 to level10.
	/// </summary>
	static void Levels(int before) {
		LoadLevelSr select = Obj("levelSelect").AddComponent<LoadLevelSr>();
		select.levprev = "levels";
		select.levnext = "levels2";
		for (int i = before + 1; i <= before + 5; i++) {
			levNoSetting button = Label("level" + i, "").AddComponent<levNoSetting>();
			button.levtextObj = button.GetComponent<Text>();
			button.lockImg = Obj("lock" + i);
			button.lenno = i;
		}
	}

	static void Level(int n) {
		GameObject player = Obj("player");
		player.AddComponent<FPSController>();
		player.AddComponent<GunHanddle>();
		gunsetting guns = player.AddComponent<gunsetting>();
		guns.gun1 = Obj("gun1");
		guns.gun2 = Obj("gun2");
		MenuScript menu = Obj("menu").AddComponent<MenuScript>();
		menu.pauseObj = Obj("pause", false);
		menu.playerObj = player;

		GameObject target = Obj("target"), enemy = Obj("enemy");
		target.tag = "target";
		target.AddComponent<Collider>();
		enemy.AddComponent<Collider>();
		Enemy e = enemy.AddComponent<Enemy>();
		e.targetObj = new[] { target };
		e.isReadyToAttack = true;
		RunningStateSr run = enemy.AddComponent<RunningStateSr>();
		run.runObj = enemy;
		run.runAnim = enemy.AddComponent<Animator>();
		// Set through the collider's gameObject, which is the bullet itself.
		Obj("bullet").AddComponent<Collider>().gameObject.tag = "Bullet";

		SetPosition points = Obj("points").AddComponent<SetPosition>();
		// Four spawn points and destinations, and eight placed pairs: curPos[0] is the target
		// itself, the rest are target1 to target7, paired with dest0 to dest7.
		points.pos = new Vector3[4];
		points.dest = new Vector3[4];
		points.curPos = new Transform[8];
		points.curDest = new Transform[8];
		for (int i = 0; i < 8; i++) {
			points.curPos[i] = (i == 0 ? target : Obj("target" + i)).transform;
			points.curDest[i] = Obj("dest" + i).transform;
		}
		TargetScript t = target.AddComponent<TargetScript>();
		t.posObj = Obj("pos");
		// The same object as curDest[0], so the target's final destination is dest0.
		t.desObj = points.curDest[0].gameObject;
		t.levNo = n;

		GameObject alarm = Obj("alarm");
		alarm.AddComponent<GUITexture>();
		blinking b = alarm.AddComponent<blinking>();
		b.alarm = true;
		b.inblinkingPose = true;
		b.attackingObj = new[] { enemy };
		b.bloodSplater = Obj("blood", false);

		Obj("tree").AddComponent<TreeColliderSr>();
		Obj("Allosaurus").AddComponent<Collider>();
		Obj("overlay", false).AddComponent<Screenovelaysr>().playerObj = player;
	}
}
