// The Unity player's part, off Unity: builds each scene's objects as its scene file would, sends Awake and
// Start, runs frames (Update, coroutines, animators, trigger contacts, scene loads), turns typed lines into
// taps, drags and the back key, and prints what changed on screen. Art is a blank placeholder: no files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Player
{
	const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;
	public readonly GoogleAnalyticsV4 analytics;
	public MonoBehaviour script;
	readonly List<GameObject> objects = new List<GameObject> ();
	HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)> ();
	Dictionary<(string, GameObject), string> seen;

	// Launch: the analytics object that lives across scenes, then the first scene.
	public Player (string scene)
	{
		Application.quit = false;
		var keeper = new GameObject ("UniversalAnalytics");
		analytics = keeper.AddComponent<GoogleAnalyticsV4> ();
		keeper.AddComponent<UniversalAnalytics> ().GAPrefab = analytics;
		Send (keeper, "Awake");
		Load (scene);
	}

	public GameObject Find (string name)
	{
		return objects.First (o => o.name == name);
	}

	// One typed line: a tap on a button of the scene's script, Escape, `wait S` or `drag X Y`.
	// Returns false once the game has quit.
	public bool Step (string line)
	{
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		var tap = words.Length == 1 ? script.GetType ().GetMethod (words [0], Declared) : null;
		float x, y;
		if (tap != null && tap.GetParameters ().Length == 0) {
			tap.Invoke (script, null);
			Frame ();
		} else if (words.Length == 1 && words [0] == "Escape") {
			Input.heldKey = Input.downKey = KeyCode.Escape;
			Frame ();
			Input.heldKey = Input.downKey = KeyCode.None;
		} else if (words.Length == 2 && words [0] == "wait" && Number (words [1], out x)) {
			for (int i = 0; i < Math.Round (x / Time.deltaTime) && !Application.quit; i++)
				Frame ();
		} else if (words.Length == 3 && words [0] == "drag" && Number (words [1], out x) && Number (words [2], out y)) {
			Input.fingerDown = true;
			Input.mousePosition = new Vector3 (x, y, 0f);
			Frame ();
			Input.fingerDown = false;
		} else {
			Console.WriteLine (line.Trim () + " is no button here");
		}
		Report ();
		return !Application.quit;
	}

	static bool Number (string word, out float value)
	{
		return float.TryParse (word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	void Frame ()
	{
		var scripts = objects.SelectMany (o => o.GetComponents<MonoBehaviour> ()).ToList ();
		foreach (var s in scripts)
			if (s.enabled && s.gameObject.activeInHierarchy)
				Call (s, "Update");
		foreach (var s in scripts)
			s.ResumeCoroutines ();
		foreach (var o in objects) {
			var animator = o.GetComponent<Animator> ();
			if (animator != null && animator.enabled && o.activeInHierarchy)
				animator.Advance ();
		}
		Touch ();
		if (Application.levelToLoad != null)
			Load (Application.levelToLoad);
	}

	// Sends OnTriggerEnter2D when two enabled box colliders on shown objects start to overlap, and
	// OnTriggerExit2D when they part; each side gets the other's collider.
	void Touch ()
	{
		var boxes = objects.Select (o => o.GetComponent<BoxCollider2D> ())
			.Where (b => b != null && b.enabled && b.gameObject.activeInHierarchy).ToList ();
		var now = new HashSet<(BoxCollider2D, BoxCollider2D)> ();
		for (int i = 0; i < boxes.Count; i++)
			for (int j = i + 1; j < boxes.Count; j++)
				if (Overlap (boxes [i], boxes [j]))
					now.Add ((boxes [i], boxes [j]));
		foreach (var pair in now.Except (touching))
			Contact (pair, "OnTriggerEnter2D");
		foreach (var pair in touching.Except (now))
			Contact (pair, "OnTriggerExit2D");
		touching = now;
	}

	static bool Overlap (BoxCollider2D a, BoxCollider2D b)
	{
		Vector3 p = a.transform.position, q = b.transform.position;
		return Math.Abs (p.x - q.x) * 2f < a.size.x + b.size.x && Math.Abs (p.y - q.y) * 2f < a.size.y + b.size.y;
	}

	static void Contact ((BoxCollider2D, BoxCollider2D) pair, string message)
	{
		Send (pair.Item1.gameObject, message, pair.Item2);
		Send (pair.Item2.gameObject, message, pair.Item1);
	}

	// Calls the message on each script of the object, as the engine does.
	static void Send (GameObject o, string message, params object[] args)
	{
		foreach (var s in o.GetComponents<MonoBehaviour> ())
			Call (s, message, args);
	}

	static void Call (MonoBehaviour s, string message, params object[] args)
	{
		s.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (s, args);
	}

	void Load (string scene)
	{
		Application.levelToLoad = null;
		objects.Clear ();
		touching.Clear ();
		script = scene switch {
			"MainMenu" => Build<MainMenu> (),
			"Selection" => Build<ScreenSelection> (),
			"ClothSelection" => Tailoring (Build<ClothSelectionController> ()),
			"MommyDecoration" => DressUp (Build<Decoration> ()),
			_ => throw new ArgumentException ("no scene " + scene)
		};
		Application.loadedLevelName = scene;
		Console.WriteLine ("scene: " + scene);
		foreach (var o in objects.ToArray ())
			Send (o, "Awake");
		foreach (var o in objects.ToArray ())
			Send (o, "Start");
		Console.WriteLine ("shown: " + string.Join (", ", objects.Where (o => o.activeInHierarchy).Select (o => o.name)));
		seen = Look ();
	}

	// The script's object, and one object for each public field, named after it; sprites and clips too.
	T Build<T> () where T : MonoBehaviour, new ()
	{
		var built = Make (typeof (T).Name).AddComponent<T> ();
		foreach (var field in typeof (T).GetFields (Declared)) {
			var type = field.FieldType;
			object value = null;
			if (type == typeof (GameObject))
				value = Make (field.Name);
			else if (type == typeof (GameObject[]))
				value = Enumerable.Range (0, Size (field.Name)).Select (i => Make (field.Name + i)).ToArray ();
			else if (type == typeof (Image))
				value = Make (field.Name).AddComponent<Image> ();
			else if (type == typeof (Canvas))
				value = Make (field.Name).AddComponent<Canvas> ();
			else if (type == typeof (Sprite))
				value = new Sprite { name = field.Name };
			else if (type == typeof (AudioClip))
				value = new AudioClip { name = field.Name };
			if (value != null)
				field.SetValue (built, value);
		}
		return built;
	}

	// Array sizes; waters are the three sprays, which Tailoring puts there.
	static int Size (string field)
	{
		if (field == "waters")
			return 0;
		if (field == "mommy")
			return 3;
		if (field is "hair" or "shoes" || field.EndsWith ("Peices"))
			return 4;
		if (field is "eyes" or "lips" or "flower" or "shirts" or "pents" or "bags" or "stichingCloth")
			return 5;
		return 1;
	}

	GameObject Make (string name)
	{
		var o = new GameObject (name);
		objects.Add (o);
		return o;
	}

	ClothSelectionController Tailoring (ClothSelectionController c)
	{
		var sewing = new[] { c.needle, c.stichingMachineButton, c.nextButton }.Concat (c.stichingCloth).Concat (c.stichingMachineDots).ToList ();
		foreach (var o in objects.Except (new[] { c.gameObject, c.mainScene, c.stichingScene, c.myCanvas.gameObject }))
			o.transform.parent = (sewing.Contains (o) ? c.stichingScene : c.mainScene).transform;
		foreach (var o in new[] { c.showerButtonAnimator, c.ironButtonAnimator, c.chowkButtonAnimator, c.sessorButtonAnimator })
			o.transform.parent = c.cuttingTools.transform;
		// Each colour's pieces lie on its marked cloth, their animators saved off until cut.
		var pieces = new[] { c.bluePeices, c.greenPeices, c.pinkPeices, c.orangePeices, c.yellowPeices };
		var marked = new[] { c.stichingBlueCloth, c.stichingGreenCloth, c.stichingPinkCloth, c.stichingOrangeCloth, c.stichingYellowCloth };
		for (int i = 0; i < 5; i++)
			foreach (var o in pieces [i]) {
				o.transform.parent = marked [i].transform;
				o.AddComponent<Animator> ().enabled = false;
			}

		var animated = new[] { c.showerButtonAnimator, c.ironButtonAnimator, c.chowkButtonAnimator, c.sessorButtonAnimator, c.firstNextButton,
			c.nextButton, c.inGameShower, c.inGameIron, c.inGameChowk, c.inGameSessor, c.needle, c.stichingMachineButton };
		foreach (var o in animated.Concat (c.stichingCloth))
			o.AddComponent<Animator> ();
		var shower = c.inGameShower.GetComponent<Animator> ().restStates;
		shower ["ShowerAnimation"] = "FirstAnimationComplteShower";
		shower ["ShowerAnimation1"] = "SecondAnimationComplete";
		shower ["ShowerAnimation2"] = "LastAnimationShower";
		for (int i = 1; i <= 4; i++)
			c.inGameSessor.GetComponent<Animator> ().restStates ["SessorAnimation" + i] = "SessorAnimationComplete" + i;
		foreach (var o in c.stichingCloth)
			o.GetComponent<Animator> ().restStates ["StichingClothDownRight"] = "StichingFinsih";
		c.stichingMachineButton.AddComponent<AudioSource> ();

		// The cloths and the sprays on one spot, the sprays' colliders covering the cloth; the iron and the
		// chalk start away from it, and four chalk marks lie on it.
		c.myCanvas.transform.position = new Vector3 (240f, 400f, 0f);
		c.waters = new[] { c.waterSpry, c.waterSpry1, c.waterSpry2 };
		foreach (var o in new[] { c.blueCloth, c.greenCloth, c.pinkCloth, c.orangeCloth, c.yellowCloth }.Concat (c.waters)) {
			o.AddComponent<Image> ();
			o.transform.position = new Vector3 (240f, 400f, 0f);
		}
		foreach (var o in c.waters)
			Box (o, 300f);
		c.inGameIron.transform.position = new Vector3 (60f, 700f, 0f);
		Box (c.inGameIron, 60f);
		c.inGameIron.AddComponent<IronCollision> ().controller = c;
		c.inGameChowk.transform.position = new Vector3 (420f, 700f, 0f);
		Box (c.inGameChowk, 20f);
		for (int i = 0; i < 4; i++) {
			var mark = Make ("chalkMark" + i);
			mark.transform.parent = c.stichingDots.transform;
			mark.transform.position = new Vector3 (160f + 160f * (i % 2), 320f + 160f * (i / 2), 0f);
			Box (mark, 20f);
			mark.AddComponent<StichingDot> ().controller = c;
		}
		return c;
	}

	static void Box (GameObject o, float size)
	{
		o.AddComponent<BoxCollider2D> ().size = new Vector2 (size, size);
	}

	// The camera button is saved hidden in the scene; Next brings it.
	Decoration DressUp (Decoration d)
	{
		d.cameraButton.SetActive (false);
		return d;
	}

	// What is on screen: each object shown or hidden, its animator on or off and its state, its image's
	// sprite and alpha.
	Dictionary<(string, GameObject), string> Look ()
	{
		var look = new Dictionary<(string, GameObject), string> ();
		foreach (var o in objects) {
			look [("", o)] = o.activeInHierarchy ? "shown" : "hidden";
			var animator = o.GetComponent<Animator> ();
			if (animator != null) {
				look [("animator", o)] = animator.enabled ? "on" : "off";
				look [("state", o)] = animator.state;
			}
			var image = o.GetComponent<Image> ();
			if (image != null) {
				look [("sprite", o)] = image.sprite?.name;
				look [("alpha", o)] = image.color.a.ToString ("0.##", CultureInfo.InvariantCulture);
			}
		}
		return look;
	}

	// Prints what changed since the line before, one line for each kind of change: "shown: a, b".
	void Report ()
	{
		var now = Look ();
		var changes = now.Where (p => !seen.TryGetValue (p.Key, out var before) || before != p.Value)
			.GroupBy (p => (p.Key.Item1 + " " + p.Value).Trim (), p => p.Key.Item2.name);
		foreach (var change in changes)
			Console.WriteLine (change.Key + ": " + string.Join (", ", change));
		seen = now;
	}
}
