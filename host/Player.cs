/*
 * Drives the game from text commands. Start resets the engine host, registers the four scene
 * builders, creates the persistent sound and ads objects and loads splash; Execute then handles
 * one command line at a time. The key, touch and click commands only record input in the static
 * fields keys, dragging, drag and click. The next wait applies that input while running frames and
 * then clears it, so input has to come before the wait it should affect. Other commands act at
 * once: tap calls a button method, the contact commands deliver trigger or collision events
 * between two named objects, stick moves the joystick knob, and show prints the scene state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Unity player's part: it creates the persistent objects, registers a builder for each scene
/// the scripts load by name, loads "splash" and carries out the commands one line at a time.
/// </summary>
public static class Player
{
	/// <summary>
	/// All reports go to Out; exception traces from tap go to Console.Error instead.
	/// </summary>
	public static TextWriter Out = Console.Out;

	static readonly List<string> keys = new List<string>();
	static bool click;
	static bool dragging;
	static Vector2 drag;

	public static void Start(string prefsPath)
	{
		EngineHost.Reset(prefsPath);
		// The screen is set before any scene is built, since Build.Canvas reads the screen size
		// when it makes each canvas.
		EngineHost.SetScreen(1280, 720);
		EngineHost.RegisterScene("splash", MenuScenes.Splash);
		EngineHost.RegisterScene("choose_weapon", MenuScenes.ChooseWeapon);
		EngineHost.RegisterScene("LoadingBar", MenuScenes.LoadingBar);
		EngineHost.RegisterScene("Playarea", PlayareaScene.Playarea);

		GameObject sound = new GameObject("ForSound");
		BGSound bgSound = sound.AddComponent<BGSound>();
		// Every public AudioSource field of BGSound gets a child source named after the field.
		// Every AudioSource[] field gets three sources, named for example field_0, field_1 and
		// field_2.
		foreach (FieldInfo field in typeof(BGSound).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.FieldType == typeof(AudioSource))
				field.SetValue(bgSound, Source(sound, field.Name));
			else if (field.FieldType == typeof(AudioSource[]))
				field.SetValue(bgSound, Build.Many(3, i => Source(sound, field.Name + "_" + i)));
		}
		// The sound and ads objects are marked with DontDestroyOnLoad.
		UnityEngine.Object.DontDestroyOnLoad(sound);
		GameObject ads = new GameObject("Ads");
		ads.AddComponent<GoogleMobileAdsDemoScript>();
		UnityEngine.Object.DontDestroyOnLoad(ads);

		// The input state is static, so it is cleared here to keep an earlier run's pending input
		// from reaching the new one.
		keys.Clear();
		click = dragging = false;
		EngineHost.LoadScene("splash");
	}

	/// <summary>
	/// Music and engines loop; the effects play once.
	/// </summary>
	static AudioSource Source(GameObject parent, string name)
	{
		AudioSource source = Build.Obj(name, parent.transform).AddComponent<AudioSource>();
		// For example, "BackGroundSound" and "car_sound_0" loop, and the "ngine" check matches
		// both "Engine" and "engine".
		source.loop = name.StartsWith("BackGroundSound") || name.StartsWith("PlayAreaSound") || name.Contains("ngine") || name.StartsWith("car_sound");
		return source;
	}

	/// <summary>
	/// False once the game quits.
	/// </summary>
	public static bool Execute(string line)
	{
		// A null separator splits on any whitespace, and an empty line is treated as a successful
		// command.
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return true;
		try
		{
			switch (words[0])
			{
				case "tap":
					Tap(words[1]);
					break;
				case "wait":
					Wait(Number(words[1]));
					break;
				case "enter":
				case "stay":
				case "exit":
				case "hit":
				case "part":
					Contact(words[0], words[1], words[2]);
					break;
				case "key":
					keys.Add(words[1]);
					Out.WriteLine("key " + words[1] + " is held through the next wait");
					break;
				case "touch":
					dragging = true;
					drag = new Vector2(Number(words[1]), Number(words[2]));
					Out.WriteLine("a finger drags by " + drag + " each frame of the next wait");
					break;
				case "click":
					click = true;
					EngineHost.SetMouse(new Vector3(Number(words[1]), Number(words[2]), 0f));
					Out.WriteLine("the mouse clicks at " + Input.mousePosition + " on the next frame");
					break;
				case "stick":
					Stick(Number(words[1]), Number(words[2]));
					break;
				case "show":
					if (words.Length > 1)
						ShowObject(words[1]);
					else
						Show();
					break;
				case "quit":
					return false;
				default:
					Out.WriteLine("unknown command: " + words[0]);
					break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
		{
			Out.WriteLine("usage: tap <Type>.<method> | wait <seconds> | enter|stay|exit|hit|part <a> <b> | key <name> | touch <dx> <dy> | click <x> <y> | stick <x> <y> | show [object] | quit");
		}
		// A quit requested by the game is checked after every command; the quit command itself
		// returns false without printing this line.
		if (EngineHost.QuitRequested)
			Out.WriteLine("the game quit");
		return !EngineHost.QuitRequested;
	}

	static float Number(string word)
	{
		// The invariant culture makes "0.5" parse the same whatever the machine's locale.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// A UI button press: the public method on the active component of that type.
	/// </summary>
	static void Tap(string target)
	{
		int dot = target.LastIndexOf('.');
		string typeName = target.Substring(0, dot), methodName = target.Substring(dot + 1);
		Type type = null;
		// Searches the assembly holding gameHandle for Component types with that simple name; if
		// several match, the last one found is used.
		foreach (Type t in typeof(gameHandle).Assembly.GetTypes())
			if (t.Name == typeName && typeof(Component).IsAssignableFrom(t))
				type = t;
		// Only public instance methods that take no parameters qualify, matching button handlers.
		MethodInfo method = type == null ? null : type.GetMethod(methodName, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
		Component component = null;
		// Takes the first active object, in SceneObjects order, that has the component.
		foreach (GameObject go in EngineHost.SceneObjects())
			if (component == null && type != null && go.activeInHierarchy)
				component = go.GetComponent(type);
		if (method == null || component == null)
		{
			Out.WriteLine("nothing to tap: no active " + target);
			return;
		}
		try
		{
			method.Invoke(component, null);
			Out.WriteLine("tapped " + target);
		}
		catch (TargetInvocationException e)
		{
			// The exception the method raised is unwrapped from TargetInvocationException,
			// recorded in EngineHost.Exceptions, and reported without stopping the run.
			EngineHost.Exceptions.Add(e.InnerException);
			Console.Error.WriteLine(e.InnerException);
			Out.WriteLine("tapped " + target + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
		}
	}

	/// <summary>
	/// Runs frames; held keys, a drag and a click apply to these frames only.
	/// </summary>
	static void Wait(float seconds)
	{
		foreach (string key in keys)
			EngineHost.HoldKey(key, true);
		if (dragging)
		{
			Vector3 center = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
			// The drag is sent as one moved touch with the given delta, and the mouse is placed at
			// the screen centre.
			EngineHost.SetTouches(new Touch { phase = TouchPhase.Moved, deltaPosition = drag });
			EngineHost.SetMouse(center);
		}
		// The frame count is rounded, so with a step of 0.02 s, "wait 1" runs 50 frames. The loop
		// stops early once the game asks to quit.
		int frames = Mathf.RoundToInt(seconds / EngineHost.FrameStep);
		for (int i = 0; i < frames && !EngineHost.QuitRequested; i++)
		{
			// The mouse button is held only on the first frame, so a click is seen once.
			EngineHost.HoldKey("mouse 0", click && i == 0);
			EngineHost.Frame();
		}
		// After the frames, every key, the mouse and any touches are released and the recorded
		// input is cleared, so it never leaks into a later wait.
		foreach (string key in keys)
			EngineHost.HoldKey(key, false);
		EngineHost.HoldKey("mouse 0", false);
		EngineHost.SetTouches();
		keys.Clear();
		click = dragging = false;
		Out.WriteLine("waited " + seconds.ToString(CultureInfo.InvariantCulture) + " s: scene " + EngineHost.LoadedScene + ", time " + Time.time.ToString("F2", CultureInfo.InvariantCulture) + ", timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
	}

	/// <summary>
	/// A finger on the joystick, its knob at (x, y); 0 0 lets go.
	/// </summary>
	static void Stick(float x, float y)
	{
		// The finger counts as down unless both coordinates are 0.
		CNAbstractController.Player_touch1 = x != 0f || y != 0f;
		GameObject knob = Lookup("Joystick/Stick");
		if (knob != null)
			knob.transform.localPosition = new Vector3(x, y, 0f);
		Out.WriteLine("stick at (" + x.ToString(CultureInfo.InvariantCulture) + ", " + y.ToString(CultureInfo.InvariantCulture) + ")" + (CNAbstractController.Player_touch1 ? ", a finger on it" : ", let go"));
	}

	static void Contact(string command, string first, string second)
	{
		GameObject a = Lookup(first), b = Lookup(second);
		if (a == null || b == null)
		{
			Out.WriteLine("no object named " + (a == null ? first : second));
			return;
		}
		// enter and hit map to Enter, stay maps to Stay, and exit and part map to Exit. hit and
		// part are sent as collisions, the others as triggers.
		string phase = command == "enter" || command == "hit" ? "Enter" : command == "stay" ? "Stay" : "Exit";
		bool delivered = command == "hit" || command == "part" ? EngineHost.Collide(phase, a, b) : EngineHost.Trigger(phase, a, b);
		Out.WriteLine(delivered ? command + " " + PathOf(a) + " " + PathOf(b) : "no contact: both objects need to be active with an enabled collider");
	}

	/// <summary>
	/// An object by name or path, active or not; an active one comes first.
	/// </summary>
	static GameObject Lookup(string path)
	{
		GameObject found = null;
		// An object matches by its full path (with a leading slash ignored), by a path suffix
		// after a slash, or by its bare name. A later match replaces the current one only when the
		// current one is inactive and the new one is active, so the first active match wins, and
		// otherwise the first match found.
		foreach (GameObject go in EngineHost.SceneObjects())
			if ((PathOf(go) == path.TrimStart('/') || PathOf(go).EndsWith("/" + path) || go.name == path) && (found == null || (!found.activeInHierarchy && go.activeInHierarchy)))
				found = go;
		return found;
	}

	static string PathOf(GameObject go)
	{
		// The path is built recursively from the root down, with names joined by slashes.
		return go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;
	}

	/// <summary>
	/// The scene, each enabled canvas with its visible texts and images, the sounds playing and
	/// PlayerPrefs.
	/// </summary>
	static void Show()
	{
		Out.WriteLine("scene " + EngineHost.LoadedScene + ", time " + Time.time.ToString("F2", CultureInfo.InvariantCulture) + ", timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
		List<string> playing = new List<string>();
		foreach (GameObject go in EngineHost.SceneObjects())
		{
			Canvas canvas = go.GetComponent<Canvas>();
			if (canvas != null && canvas.isActiveAndEnabled)
			{
				Out.WriteLine("canvas " + PathOf(go));
				foreach (Graphic graphic in go.GetComponentsInChildren<Graphic>())
					if (graphic.isActiveAndEnabled && CanvasOf(graphic) == canvas)
						Out.WriteLine("  " + Describe(graphic));
			}
			AudioSource source = go.GetComponent<AudioSource>();
			if (source != null && source.isPlaying)
				playing.Add(go.name);
		}
		Out.WriteLine("sounds playing: " + string.Join(", ", playing));
		// The prefs file is read line by line and sorted ordinally, so the output order does not
		// depend on the order of writes.
		string[] prefs = File.Exists(EngineHost.PrefsPath) ? File.ReadAllLines(EngineHost.PrefsPath) : new string[0];
		Array.Sort(prefs, StringComparer.Ordinal);
		Out.WriteLine("prefs: " + string.Join(", ", prefs));
	}

	static Canvas CanvasOf(Component component)
	{
		// The search starts at the component's own transform and walks up through the parents,
		// returning the nearest Canvas.
		for (Transform t = component.transform; t != null; t = t.parent)
			if (t.GetComponent<Canvas>() != null)
				return t.GetComponent<Canvas>();
		return null;
	}

	static string Describe(Graphic graphic)
	{
		string text = graphic is Text ? "text " + graphic.name + " \"" + ((Text)graphic).text + "\"" : "image " + graphic.name;
		// Images also report their fill, colour is shown only when it is not white, and buttons
		// that cannot be pressed are marked.
		if (graphic is Image)
			text += " fill " + ((Image)graphic).fillAmount.ToString("F2", CultureInfo.InvariantCulture);
		if (graphic.color != Color.white)
			text += " color " + graphic.color;
		Button button = graphic.GetComponent<Button>();
		if (button != null && !button.interactable)
			text += " (not interactable)";
		return text;
	}

	/// <summary>
	/// One object: its position, rotation, UI size, active state, clip and components.
	/// </summary>
	static void ShowObject(string path)
	{
		GameObject go = Lookup(path);
		if (go == null)
		{
			Out.WriteLine("no object named " + path);
			return;
		}
		// An object whose own flag is on but which sits under an inactive parent is reported
		// separately from one that is itself inactive.
		Out.WriteLine(PathOf(go) + ": " + (go.activeInHierarchy ? "active" : go.activeSelf ? "active, under an inactive parent" : "inactive") + ", tag " + go.tag);
		Out.WriteLine("  position " + go.transform.position + ", rotation " + go.transform.eulerAngles);
		if (go.transform is RectTransform)
			Out.WriteLine("  size " + ((RectTransform)go.transform).sizeDelta);
		Animation animation = go.GetComponent<Animation>();
		if (animation != null)
			Out.WriteLine("  clip " + (animation.playing ?? "none"));
		List<string> parts = new List<string>();
		foreach (Component c in go.GetComponentsInChildren<Component>())
		{
			// Components found on children are skipped, so only those on the object itself are
			// listed.
			if (c.gameObject != go)
				continue;
			// Behaviours and Colliders that are switched off are marked "(disabled)".
			bool off = (c is Behaviour && !((Behaviour)c).enabled) || (c is Collider && !((Collider)c).enabled);
			parts.Add(c.GetType().Name + (off ? " (disabled)" : ""));
		}
		Out.WriteLine("  components " + string.Join(", ", parts));
	}
}
