// Stand-in for the Unity player loop, and the few members the start program (host/) and the
// tests use in the Unity player's place: scene builders by name, frames, contacts, input, screen
// size and a reset of all engine state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		public const float FrameStep = 1f / 60f;

		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly List<GameObject> sceneObjects = new List<GameObject>();
		static readonly List<Component> sceneComponents = new List<Component>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, double>> pendingDestroys = new List<KeyValuePair<Object, double>>();
		static readonly List<KeyValuePair<GameObject, GameObject>> triggerContacts = new List<KeyValuePair<GameObject, GameObject>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static string pendingScene;
		static double fixedTime;

		internal static double time;
		internal static double unscaledTime;
		internal static double levelLoadTime;
		internal static int frameCount;
		internal static bool inFixedStep;
		internal static AsyncOperation pendingLoad;
		internal static readonly HashSet<string> keysHeld = new HashSet<string>();
		internal static readonly HashSet<string> keysDown = new HashSet<string>();
		static readonly HashSet<string> keysHeldBefore = new HashSet<string>();
		internal static Touch[] touches = new Touch[0];
		internal static Vector3 mousePosition;
		internal static int screenWidth;
		internal static int screenHeight;

		/// <summary>
		/// What Gizmos drew in the last DrawGizmos pass.
		/// </summary>
		public static readonly List<string> DrawnGizmos = new List<string>();

		/// <summary>
		/// Every exception a message, coroutine or handler threw since the last Reset.
		/// </summary>
		public static readonly List<Exception> Exceptions = new List<Exception>();

		public static string PrefsPath = "PlayerPrefs.txt";

		public static bool QuitRequested;

		public static string LoadedScene { get; private set; }

		/// <summary>
		/// Clears every object, coroutine, input and time, and points PlayerPrefs at that file.
		/// </summary>
		public static void Reset(string prefsPath)
		{
			foreach (GameObject go in sceneObjects)
			{
				go.destroyed = true;
				foreach (Component c in go.components)
					c.destroyed = true;
			}
			builders.Clear();
			sceneObjects.Clear();
			sceneComponents.Clear();
			coroutines.Clear();
			pendingDestroys.Clear();
			triggerContacts.Clear();
			pendingScene = null;
			pendingLoad = null;
			LoadedScene = null;
			time = fixedTime = unscaledTime = levelLoadTime = 0;
			frameCount = 0;
			Time.timeScale = 1f;
			keysHeld.Clear();
			keysDown.Clear();
			keysHeldBefore.Clear();
			touches = new Touch[0];
			mousePosition = Vector3.zero;
			DrawnGizmos.Clear();
			Exceptions.Clear();
			QuitRequested = false;
			Resources.prefabs.Clear();
			PrefsPath = prefsPath;
			PlayerPrefs.Load();
		}

		public static void RegisterScene(string name, Action builder) { builders[name] = builder; }

		internal static bool HasScene(string name) { return builders.ContainsKey(name); }

		/// <summary>
		/// The switch happens at the start of the next frame.
		/// </summary>
		public static void LoadScene(string name)
		{
			if (!HasScene(name))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			pendingScene = name;
		}

		public static void SetScreen(int width, int height)
		{
			screenWidth = width;
			screenHeight = height;
		}

		public static void HoldKey(string name, bool held)
		{
			if (held)
				keysHeld.Add(name);
			else
				keysHeld.Remove(name);
		}

		public static void SetMouse(Vector3 position) { mousePosition = position; }

		public static void SetTouches(params Touch[] current) { touches = current; }

		/// <summary>
		/// A blank prefab: an object outside the scene, that only copies of it join.
		/// </summary>
		public static GameObject Prefab(string name) { return new GameObject(name, false, false); }

		public static List<GameObject> SceneObjects() { return new List<GameObject>(sceneObjects); }

		internal static void AddToScene(GameObject go)
		{
			go.inScene = true;
			sceneObjects.Add(go);
			Register(go.transform);
		}

		internal static void Register(Component c) { sceneComponents.Add(c); }

		public static void Run(float seconds)
		{
			int frames = Mathf.RoundToInt(seconds / FrameStep);
			for (int i = 0; i < frames && !QuitRequested; i++)
				Frame();
		}

		/// <summary>
		/// One frame: a pending scene switch; Awake, then Start; FixedUpdate with the physics step;
		/// Update; coroutines; LateUpdate; OnGUI with the mouse as its event; destroys.
		/// </summary>
		public static void Frame()
		{
			frameCount++;
			// Game time grows by a fixed 1/60 second each frame, scaled by Time.timeScale,
			// whatever the wall clock does; in Unity it follows real elapsed time.
			time += FrameStep * Time.timeScale;
			unscaledTime += FrameStep;
			keysDown.Clear();
			foreach (string key in keysHeld)
				if (!keysHeldBefore.Contains(key))
					keysDown.Add(key);
			if (pendingScene != null || (pendingLoad != null && pendingLoad.allowSceneActivation))
				SwitchScene();
			AwakeAndStart();
			while (fixedTime + Time.fixedDeltaTime <= time + 1e-9)
			{
				fixedTime += Time.fixedDeltaTime;
				inFixedStep = true;
				Send("FixedUpdate");
				Physics.Step(sceneComponents);
				foreach (KeyValuePair<GameObject, GameObject> pair in triggerContacts.ToArray())
					Contact("OnTriggerStay", pair.Key, pair.Value, false);
				inFixedStep = false;
			}
			Send("Update");
			StepCoroutines();
			Send("LateUpdate");
			// OnGUI is sent once a frame with a single event that carries the mouse; Unity sends
			// it at least twice a frame, for layout and repaint, plus once per input event.
			Event.current = new Event { mousePosition = new Vector2(mousePosition.x, screenHeight - mousePosition.y) };
			Send("OnGUI");
			Event.current = null;
			ProcessDestroys();
			keysHeldBefore.Clear();
			keysHeldBefore.UnionWith(keysHeld);
		}

		static void SwitchScene()
		{
			string name = pendingScene ?? pendingLoad.sceneName;
			AsyncOperation load = pendingLoad;
			pendingScene = null;
			pendingLoad = null;
			foreach (GameObject go in sceneObjects.ToArray())
				if (!go.destroyed && go.transform.parent == null && !go.keepOnLoad)
					DestroyNow(go);
			triggerContacts.Clear();
			LoadedScene = name;
			levelLoadTime = time;
			builders[name]();
			if (load != null)
				load.isDone = true;
		}

		static void AwakeAndStart()
		{
			// Awake and Start run in rounds until a round wakes and starts nothing, at most 16
			// rounds; Unity sets no such limit, so objects still appearing after the 16th round
			// wait for the next frame.
			for (int pass = 0; pass < 16; pass++)
			{
				bool any = false;
				foreach (Component c in sceneComponents.ToArray())
				{
					if (c is Behaviour && !c.destroyed && !c.awoken && c.gameObject.activeInHierarchy)
					{
						c.awoken = true;
						any = true;
						Call(c, "Awake", null);
					}
				}
				foreach (Component c in sceneComponents.ToArray())
				{
					Behaviour b = c as Behaviour;
					if (b != null && !b.destroyed && b.awoken && !b.started && b.enabled && b.gameObject.activeInHierarchy)
					{
						b.started = true;
						any = true;
						Call(b, "Start", null);
					}
				}
				if (!any)
					break;
			}
		}

		static void Send(string message)
		{
			foreach (Component c in sceneComponents.ToArray())
			{
				Behaviour b = c as Behaviour;
				if (b != null && b.started && !b.destroyed && b.enabled && b.gameObject.activeInHierarchy)
					Call(b, message, null);
			}
		}

		internal static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo found;
			if (methods.TryGetValue(key, out found))
				return found;
			for (Type t = type; t != null && t != typeof(Object) && found == null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == name && m.GetParameters().Length <= 1)
					{
						found = m;
						break;
					}
				}
			}
			methods[key] = found;
			return found;
		}

		/// <summary>
		/// Calls a message by name whatever its access; an IEnumerator result runs as a coroutine.
		/// What it throws is logged and kept in Exceptions, and the frame goes on.
		/// </summary>
		internal static void Call(Component target, string message, object argument)
		{
			MethodInfo method = FindMethod(target.GetType(), message);
			if (method == null)
				return;
			try
			{
				object result = method.Invoke(target, method.GetParameters().Length == 1 ? new[] { argument } : null);
				if (result is IEnumerator && target is MonoBehaviour)
					StartCoroutine((MonoBehaviour)target, (IEnumerator)result, null);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
			}
		}

		internal static void Report(Exception e)
		{
			Exceptions.Add(e);
			Debug.LogException(e);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine(owner, routine, methodName);
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		static void Advance(Coroutine co)
		{
			bool more;
			try
			{
				more = co.routine.MoveNext();
			}
			catch (Exception e)
			{
				Report(e);
				more = false;
			}
			if (!more || co.stopped)
			{
				co.finished = true;
				coroutines.Remove(co);
				return;
			}
			co.waitingOn = co.routine.Current;
			co.yieldFrame = frameCount;
			WaitForSeconds wait = co.waitingOn as WaitForSeconds;
			if (wait != null)
				co.resumeAt = time + wait.seconds;
		}

		static void StepCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.finished || co.stopped || co.yieldFrame == frameCount)
					continue;
				object wait = co.waitingOn;
				bool ready;
				// A WaitForFixedUpdate or WaitForEndOfFrame, if yielded, falls to the last branch
				// and resumes here after Update, while Unity resumes them after a physics step and
				// at the end of the frame.
				if (wait is WaitForSeconds)
					ready = time >= co.resumeAt - 1e-6;
				else if (wait is CustomYieldInstruction)
					ready = !((CustomYieldInstruction)wait).keepWaiting;
				else if (wait is AsyncOperation)
					ready = ((AsyncOperation)wait).isDone;
				else if (wait is Coroutine)
					ready = ((Coroutine)wait).finished;
				else
					ready = true;
				if (ready)
					Advance(co);
			}
		}

		internal static void StopCoroutines(MonoBehaviour owner, string methodName)
		{
			foreach (Coroutine co in coroutines.ToArray())
				if (co.owner == owner && co.methodName == methodName)
					Stop(co);
		}

		internal static void StopInactiveCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
					Stop(co);
		}

		static void Stop(Coroutine co)
		{
			co.stopped = true;
			co.finished = true;
			coroutines.Remove(co);
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			pendingDestroys.Add(new KeyValuePair<Object, double>(obj, time + delay));
		}

		static void ProcessDestroys()
		{
			foreach (KeyValuePair<Object, double> pending in pendingDestroys.ToArray())
			{
				if (time < pending.Value - 1e-6)
					continue;
				pendingDestroys.Remove(pending);
				if (pending.Key is GameObject)
					DestroyNow((GameObject)pending.Key);
				else if (pending.Key is Component && !pending.Key.destroyed)
				{
					Component c = (Component)pending.Key;
					c.destroyed = true;
					c.gameObject.components.Remove(c);
					sceneComponents.Remove(c);
				}
			}
			StopInactiveCoroutines();
		}

		static void DestroyNow(GameObject go)
		{
			if (go.destroyed)
				return;
			foreach (Transform child in go.transform.children.ToArray())
				DestroyNow(child.gameObject);
			// Destroying sends no OnDisable or OnDestroy to the object's behaviours, unlike Unity,
			// which calls both.
			go.destroyed = true;
			foreach (Component c in go.components)
			{
				c.destroyed = true;
				sceneComponents.Remove(c);
			}
			if (go.ownTransform.parent != null)
				go.ownTransform.parent.children.Remove(go.ownTransform);
			sceneObjects.Remove(go);
			StopInactiveCoroutines();
		}

		/// <summary>
		/// A trigger contact: phase "Enter", "Stay" or "Exit". While a contact is entered and not
		/// left, each physics step sends OnTriggerStay. False when either side has no active object
		/// with an enabled collider.
		/// </summary>
		public static bool Trigger(string phase, GameObject a, GameObject b)
		{
			if (phase != "Stay")
				triggerContacts.RemoveAll(p => (p.Key == a && p.Value == b) || (p.Key == b && p.Value == a));
			bool delivered = Contact("OnTrigger" + phase, a, b, false);
			if (delivered && phase == "Enter")
				triggerContacts.Add(new KeyValuePair<GameObject, GameObject>(a, b));
			return delivered;
		}

		/// <summary>
		/// A collision contact: phase "Enter" or "Exit".
		/// </summary>
		public static bool Collide(string phase, GameObject a, GameObject b)
		{
			// Collision contacts are not remembered, so OnCollisionStay is never sent, while Unity
			// sends it on each physics step of the contact.
			return Contact("OnCollision" + phase, a, b, true);
		}

		static bool Contact(string message, GameObject a, GameObject b, bool collision)
		{
			// Each side needs only an enabled collider on an active object; Unity also needs a
			// Rigidbody on one side and, for trigger messages, a collider marked as a trigger.
			Collider ca = ContactCollider(a), cb = ContactCollider(b);
			if (ca == null || cb == null)
			{
				triggerContacts.RemoveAll(p => p.Key == a && p.Value == b);
				return false;
			}
			Deliver(a, message, collision ? (object)new Collision(cb) : cb);
			Deliver(b, message, collision ? (object)new Collision(ca) : ca);
			return true;
		}

		static Collider ContactCollider(GameObject go)
		{
			if (go == null || !go.activeInHierarchy)
				return null;
			foreach (Component c in go.components)
				if (c is Collider && !c.destroyed && ((Collider)c).enabled)
					return (Collider)c;
			return null;
		}

		/// <summary>
		/// Contacts reach every behaviour of the object, the disabled ones too, as in Unity.
		/// </summary>
		static void Deliver(GameObject go, string message, object argument)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed)
					Call(c, message, argument);
		}

		/// <summary>
		/// The editor's gizmo pass: OnDrawGizmos on every behaviour in the scene.
		/// </summary>
		public static void DrawGizmos()
		{
			DrawnGizmos.Clear();
			foreach (Component c in sceneComponents.ToArray())
				if (c is MonoBehaviour && !c.destroyed)
					Call(c, "OnDrawGizmos", null);
		}
	}
}
