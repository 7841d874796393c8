// Stand-in for the Unity engine's built-in components the scripts get: Animation (clips by
// name), Animator, AudioSource (no sound device), Camera, Canvas, Renderer and Material.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class AnimationState
	{
		public float speed = 1f;
	}

	/// <summary>
	/// Play and CrossFade set the playing clip by name; art is not here, so any name plays.
	/// </summary>
	public class Animation : Behaviour
	{
		[NonSerialized]
		Dictionary<string, AnimationState> states;

		public string playing { get; private set; }

		public AnimationState this[string name]
		{
			get
			{
				if (states == null)
					states = new Dictionary<string, AnimationState>();
				AnimationState state;
				if (!states.TryGetValue(name, out state))
					states[name] = state = new AnimationState();
				return state;
			}
		}

		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}

		public void CrossFade(string animation) { playing = animation; }

		public void Stop(string name)
		{
			if (playing == name)
				playing = null;
		}
	}

	public class Animator : Behaviour { }

	/// <summary>
	/// There is no sound device and the clips are blank: one lasts a second of frames, unless it
	/// loops.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public bool loop;
		int playedFrame;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			playedFrame = EngineHost.frameCount;
		}

		public void Stop() { isPlaying = false; }

		void Update()
		{
			if (!loop && EngineHost.frameCount - playedFrame >= 60)
				isPlaying = false;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		/// <summary>
		/// The first enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in EngineHost.SceneObjects())
				{
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.isActiveAndEnabled && go.CompareTag("MainCamera"))
						return c;
				}
				return null;
			}
		}

		/// <summary>
		/// A perspective ray from the camera through a screen point (pixels, origin bottom left).
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float tan = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float aspect = (float)Screen.width / Screen.height;
			Vector3 local = new Vector3((2f * position.x / Screen.width - 1f) * tan * aspect, (2f * position.y / Screen.height - 1f) * tan, 1f);
			return new Ray(transform.position, transform.TransformDirection(local));
		}
	}

	public class Canvas : Behaviour { }

	public class Material : Object { }

	public class Renderer : Component
	{
		public Material material;
	}
}

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = Color.white;
	}

	public class RawImage : Graphic { }

	public class Image : Graphic
	{
		float fill = 1f;

		/// <summary>
		/// Kept within 0 to 1.
		/// </summary>
		public float fillAmount
		{
			get { return fill; }
			set { fill = Mathf.Clamp01(value); }
		}
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Button : MonoBehaviour
	{
		public bool interactable = true;
	}
}

namespace UnityEngine.AI
{
	public struct NavMeshHit
	{
		public Vector3 position;
	}

	/// <summary>
	/// A flat world: the mesh is the ground, the plane at height 0.
	/// </summary>
	public static class NavMesh
	{
		/// <summary>
		/// The point of the ground under or over sourcePosition, when it lies within maxDistance.
		/// </summary>
		public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
		{
			hit = new NavMeshHit();
			if (Math.Abs(sourcePosition.y) > maxDistance)
				return false;
			hit.position = new Vector3(sourcePosition.x, 0f, sourcePosition.z);
			return true;
		}
	}

	/// <summary>
	/// Walks straight to its destination at its speed; hasPath clears on arrival.
	/// </summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		public Vector3 destination;

		public bool hasPath { get; private set; }

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			hasPath = true;
			return true;
		}

		void Update()
		{
			if (!hasPath)
				return;
			Vector3 left = destination - transform.position;
			float step = speed * Time.deltaTime;
			if (left.magnitude <= step)
			{
				transform.position = destination;
				hasPath = false;
			}
			else
				transform.position += left.normalized * step;
		}
	}
}

namespace UnityEngine.SceneManagement { }
