// Stand-in for the Unity engine's runtime services: coroutine yields, WWW (a real HTTP GET),
// Application (scene loading, Quit, OpenURL), Time, Input, Screen, Event, Debug, Gizmos,
// PlayerPrefs (kept in a file), Resources and the inspector attributes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public abstract class CustomYieldInstruction
	{
		public abstract bool keepWaiting { get; }
	}

	/// <summary>
	/// Unscaled time: it runs on while timeScale is 0.
	/// </summary>
	public sealed class WaitForSecondsRealtime : CustomYieldInstruction
	{
		readonly double until;

		public WaitForSecondsRealtime(float time) { until = EngineHost.unscaledTime + time; }

		public override bool keepWaiting { get { return EngineHost.unscaledTime < until - 1e-6; } }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator routine;
		internal readonly string methodName;
		internal object waitingOn;
		internal double resumeAt;
		internal int yieldFrame;
		internal bool finished;
		internal bool stopped;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			this.owner = owner;
			this.routine = routine;
			this.methodName = methodName;
		}
	}

	public sealed class AsyncOperation : YieldInstruction
	{
		internal readonly string sceneName;

		/// <summary>
		/// While false the loaded scene waits; the switch comes at the first frame it is true.
		/// </summary>
		public bool allowSceneActivation = true;

		public bool isDone { get; internal set; }

		internal AsyncOperation(string sceneName) { this.sceneName = sceneName; }
	}

	/// <summary>
	/// A real HTTP GET. error is null on success, else the failure's message.
	/// </summary>
	public sealed class WWW : CustomYieldInstruction, IDisposable
	{
		readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<string> request;

		public WWW(string url)
		{
			request = client.GetStringAsync(url);
		}

		public void Dispose() { client.Dispose(); }

		/// <summary>
		/// A frame takes about 1/60 s of real time while the request is pending.
		/// </summary>
		public override bool keepWaiting
		{
			get
			{
				if (!request.IsCompleted)
					((IAsyncResult)request).AsyncWaitHandle.WaitOne(16);
				return !request.IsCompleted;
			}
		}

		public string error
		{
			get
			{
				if (!request.IsCompleted || request.Status == TaskStatus.RanToCompletion)
					return null;
				Exception e = request.Exception != null ? request.Exception.GetBaseException() : null;
				return e != null ? e.Message : "request cancelled";
			}
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name) { EngineHost.LoadScene(name); }

		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation load = new AsyncOperation(name);
			if (EngineHost.HasScene(name))
				EngineHost.pendingLoad = load;
			else
				EngineHost.LoadScene(name);
			return load;
		}

		public static void Quit() { EngineHost.QuitRequested = true; }

		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;

		public static float deltaTime { get { return EngineHost.inFixedStep ? fixedDeltaTime * timeScale : EngineHost.FrameStep * timeScale; } }

		public static float smoothDeltaTime { get { return deltaTime; } }

		public static float time { get { return (float)EngineHost.time; } }

		public static float timeSinceLevelLoad { get { return (float)(EngineHost.time - EngineHost.levelLoadTime); } }
	}

	public enum KeyCode
	{
		H = 104
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
	}

	/// <summary>
	/// Keys by Unity's names ("up", "h", "mouse 0"); the host sets what is held.
	/// </summary>
	public static class Input
	{
		public static bool GetKey(string name) { return EngineHost.keysHeld.Contains(name); }

		public static bool GetKeyDown(KeyCode key) { return EngineHost.keysDown.Contains(key.ToString().ToLowerInvariant()); }

		/// <summary>
		/// Fire1 is the left mouse button.
		/// </summary>
		public static bool GetButtonDown(string buttonName)
		{
			return buttonName == "Fire1" && EngineHost.keysDown.Contains("mouse 0");
		}

		public static Vector3 mousePosition { get { return EngineHost.mousePosition; } }

		/// <summary>
		/// No device tilts here.
		/// </summary>
		public static Vector3 acceleration { get { return Vector3.zero; } }

		public static int touchCount { get { return EngineHost.touches.Length; } }

		public static Touch GetTouch(int index) { return EngineHost.touches[index]; }
	}

	public static class Screen
	{
		public static int width { get { return EngineHost.screenWidth; } }

		public static int height { get { return EngineHost.screenHeight; } }
	}

	public class MissingReferenceException : SystemException
	{
		public MissingReferenceException(string message) : base(message) { }
	}

	/// <summary>
	/// current is set only while OnGUI runs, null elsewhere.
	/// </summary>
	public class Event
	{
		public static Event current { get; internal set; }

		/// <summary>
		/// GUI coordinates: y grows downward.
		/// </summary>
		public Vector2 mousePosition { get; set; }
	}

	/// <summary>
	/// Writes to standard error.
	/// </summary>
	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }

		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }

		public static void LogException(Exception exception) { Console.Error.WriteLine("Exception: " + exception); }

		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }

		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	/// <summary>
	/// Records what is drawn in EngineHost.DrawnGizmos.
	/// </summary>
	public static class Gizmos
	{
		public static Color color = Color.white;

		public static void DrawLine(Vector3 from, Vector3 to)
		{
			EngineHost.DrawnGizmos.Add("line " + from + " " + to + " " + color);
		}

		public static void DrawWireSphere(Vector3 center, float radius)
		{
			EngineHost.DrawnGizmos.Add("sphere " + center + " " + radius + " " + color);
		}
	}

	/// <summary>
	/// Whole numbers by key, kept in the file EngineHost.PrefsPath, one "key=value" a line.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		internal static void Load()
		{
			values.Clear();
			if (!File.Exists(EngineHost.PrefsPath))
				return;
			foreach (string line in File.ReadAllLines(EngineHost.PrefsPath))
			{
				int split = line.LastIndexOf('=');
				int value;
				if (split > 0 && int.TryParse(line.Substring(split + 1), out value))
					values[line.Substring(0, split)] = value;
			}
		}

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			int old;
			if (values.TryGetValue(key, out old) && old == value)
				return;
			values[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values)
				lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(EngineHost.PrefsPath, lines);
		}
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		/// <summary>
		/// A blank prefab of that name, outside the scene; the same one on each call.
		/// </summary>
		public static Object Load(string path)
		{
			GameObject prefab;
			if (!prefabs.TryGetValue(path, out prefab))
				prefabs[path] = prefab = EngineHost.Prefab(path);
			return prefab;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }
}
