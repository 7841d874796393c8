// Stand-in for the Unity engine's object model: Object (Unity's null semantics, Destroy,
// Instantiate, DontDestroyOnLoad), GameObject, Component, Behaviour, MonoBehaviour (coroutines)
// and Transform. The frame loop that drives them is in EngineHost.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's object model: an Object counts as null once it is destroyed, a GameObject
	/// keeps a component list that begins with its Transform and joins the scene through
	/// EngineHost, and Instantiate clones a hierarchy first and then copies component fields,
	/// pointing references at the clones.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// A destroyed object equals null, as in Unity.
		/// </summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return (object)o != null && !o.destroyed; }

		/// <summary>
		/// Equals(null) gives false here even for a destroyed object, because null is not an
		/// Object; Unity's Equals compares the same way as ==, so there a destroyed object equals
		/// null.
		/// </summary>
		public override bool Equals(object other) { return other is Object && this == (Object)other; }

		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		/// <summary>
		/// Takes effect at the end of the frame, after the delay in scaled time.
		/// </summary>
		public static void Destroy(Object obj, float t)
		{
			if ((object)obj != null)
				EngineHost.ScheduleDestroy(obj, t);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.root.gameObject.keepOnLoad = true;
		}

		/// <summary>
		/// Copies the object with its children and components into the scene, named
		/// "&lt;name&gt;(Clone)". Serialized fields are copied; references inside the copied hierarchy
		/// point at the copies.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CloneHierarchy(source, null, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component && !(pair.Key is Transform))
					CopyFields(pair.Key, pair.Value, map);
			return map[original];
		}

		static GameObject CloneHierarchy(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name, source.transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
			copy.tag = source.tag;
			copy.activeSelfFlag = source.activeSelfFlag;
			map[source] = copy;
			map[source.transform] = copy.transform;
			Transform t = copy.transform;
			if (parent != null)
				t.SetParent(parent, false);
			t.localPosition = source.transform.localPosition;
			t.localRotation = source.transform.localRotation;
			t.localScale = source.transform.localScale;
			if (source.transform is RectTransform)
				((RectTransform)t).sizeDelta = ((RectTransform)source.transform).sizeDelta;
			foreach (Component c in source.components)
				if (!(c is Transform) && !c.destroyed)
					map[c] = copy.AddComponent(c.GetType());
			foreach (Transform child in source.transform.children.ToArray())
				CloneHierarchy(child.gameObject, t, map);
			return copy;
		}

		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			bool engineType = from.GetType().Namespace != null && from.GetType().Namespace.StartsWith("UnityEngine");
			for (Type type = from.GetType(); type != typeof(Component); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					bool serialized = field.IsPublic || field.IsDefined(typeof(SerializeField), false);
					if (field.IsDefined(typeof(NonSerializedAttribute), false) || (!engineType && !serialized))
						continue;
					field.SetValue(to, Remap(field.GetValue(from), map));
				}
			}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object obj = value as Object;
			if ((object)obj != null)
				return map.ContainsKey(obj) ? map[obj] : obj;
			Array array = value as Array;
			if (array != null)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
					copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			// Values other than an Object or an array are assigned as they are, so a List<T> or an
			// instance of a serializable class ends up shared by the copy and the original, and
			// references inside it are not remapped; Unity serializes such fields, so the copy
			// gets its own list with remapped references.
			return value;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfFlag = true;
		internal bool inScene;
		internal bool keepOnLoad;
		internal readonly Transform ownTransform;

		/// <summary>
		/// This is a plain field that accepts any string; in Unity, tag is a property that throws
		/// when set to a tag that is not defined.
		/// </summary>
		public string tag = "Untagged";

		public GameObject(string name) : this(name, new Type[0]) { }

		/// <summary>
		/// A new object joins the loaded scene; a RectTransform in the list replaces the plain
		/// Transform.
		/// </summary>
		public GameObject(string name, params Type[] components) : this(name, true, Array.IndexOf(components, typeof(RectTransform)) >= 0)
		{
			foreach (Type type in components)
				if (type != typeof(RectTransform))
					AddComponent(type);
		}

		internal GameObject(string name, bool inScene, bool rect)
		{
			this.name = name;
			ownTransform = rect ? new RectTransform() : new Transform();
			ownTransform.owner = this;
			this.components.Add(ownTransform);
			if (inScene)
				EngineHost.AddToScene(this);
		}

		/// <summary>
		/// As in Unity, a destroyed object's transform can't be reached.
		/// </summary>
		public Transform transform
		{
			get
			{
				if (destroyed)
					throw new MissingReferenceException("The object of type 'GameObject' has been destroyed but you are still trying to access it.");
				return ownTransform;
			}
		}

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return activeSelfFlag; } }

		public bool activeInHierarchy
		{
			get { return activeSelfFlag && !destroyed && (ownTransform.parent == null || ownTransform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Deactivating ends the coroutines of every behaviour in the hierarchy.
		/// </summary>
		public void SetActive(bool value)
		{
			if (activeSelfFlag == value)
				return;
			activeSelfFlag = value;
			if (!value)
				EngineHost.StopInactiveCoroutines();
		}

		public bool CompareTag(string tag) { return this.tag == tag; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.owner = this;
			components.Add(c);
			if (inScene)
				EngineHost.Register(c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T && !c.destroyed)
					return (T)(object)c;
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed)
					return c;
			return null;
		}

		/// <summary>
		/// Searches this object first, then its active children depth first.
		/// </summary>
		public T GetComponentInChildren<T>()
		{
			if (!activeInHierarchy)
				return default(T);
			T own = GetComponent<T>();
			if (own != null)
				return own;
			foreach (Transform child in ownTransform.children)
			{
				T found = child.gameObject.GetComponentInChildren<T>();
				if (found != null)
					return found;
			}
			return default(T);
		}

		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>();
			Collect(this, found);
			return found.ToArray();
		}

		static void Collect<T>(GameObject go, List<T> found)
		{
			foreach (Component c in go.components)
				if (c is T && !c.destroyed)
					found.Add((T)(object)c);
			foreach (Transform child in go.ownTransform.children)
				if (child.gameObject.activeSelf)
					Collect(child.gameObject, found);
		}

		/// <summary>
		/// Finds an active object by name, or by path: "A/B/C" below any object named A, "/A/B" from
		/// the root A.
		/// </summary>
		public static GameObject Find(string name)
		{
			bool fromRoot = name.StartsWith("/");
			string[] parts = name.Trim('/').Split('/');
			foreach (GameObject go in EngineHost.SceneObjects())
			{
				if (!go.activeInHierarchy || go.name != parts[parts.Length - 1])
					continue;
				Transform t = go.transform;
				int i = parts.Length - 2;
				for (; i >= 0; i--)
				{
					t = t.parent;
					if (t == null || t.name != parts[i])
						break;
				}
				if (i < 0 && (!fromRoot || t.parent == null))
					return go;
			}
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in EngineHost.SceneObjects())
				if (go.activeInHierarchy && go.tag == tag)
					return go;
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		internal bool awoken;
		internal bool started;

		/// <summary>
		/// This still returns the owner after the component is destroyed; Unity throws
		/// MissingReferenceException when gameObject is read on a destroyed component.
		/// </summary>
		public GameObject gameObject { get { return owner; } }

		public Transform transform { get { return owner.transform; } }

		public string tag { get { return owner.tag; } }

		public override string name
		{
			get { return owner.name; }
			set { owner.name = value; }
		}

		public T GetComponent<T>() { return owner.GetComponent<T>(); }

		public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }

		public T[] GetComponentsInChildren<T>() { return owner.GetComponentsInChildren<T>(); }

		public bool CompareTag(string tag) { return owner.tag == tag; }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// This is a plain field, so setting it runs no code in this stub; in Unity, enabled is a
		/// property, and changing it calls OnEnable or OnDisable.
		/// </summary>
		public bool enabled = true;

		public bool isActiveAndEnabled { get { return enabled && owner.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Runs the routine at once up to its first yield; the frame loop goes on with it.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return EngineHost.StartCoroutine(this, routine, null);
		}

		/// <summary>
		/// Starts the method of that name on this behaviour's own type, whatever its access.
		/// </summary>
		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo method = EngineHost.FindMethod(GetType(), methodName);
			if (method == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return EngineHost.StartCoroutine(this, (IEnumerator)method.Invoke(this, null), methodName);
		}

		/// <summary>
		/// Stops the coroutines that were started by that name.
		/// </summary>
		public void StopCoroutine(string methodName)
		{
			EngineHost.StopCoroutines(this, methodName);
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		internal Transform() { }

		public Transform parent { get { return parentTransform; } }

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			Vector3 worldPosition = position;
			Quaternion worldRotation = rotation;
			if (parentTransform != null)
				parentTransform.children.Remove(this);
			parentTransform = newParent;
			if (newParent != null)
				newParent.children.Add(this);
			if (worldPositionStays)
			{
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
			set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } }

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 p = localPosition + localRotation * Vector3.Scale(localScale, point);
			return parentTransform == null ? p : parentTransform.TransformPoint(p);
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 p = parentTransform == null ? point : parentTransform.InverseTransformPoint(point);
			p = Quaternion.Inverse(localRotation) * (p - localPosition);
			return new Vector3(p.x / localScale.x, p.y / localScale.y, p.z / localScale.z);
		}

		public Vector3 InverseTransformPoint(float x, float y, float z) { return InverseTransformPoint(new Vector3(x, y, z)); }

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		public Vector3 InverseTransformDirection(Vector3 direction) { return Quaternion.Inverse(rotation) * direction; }

		/// <summary>
		/// Moves along this transform's own axes.
		/// </summary>
		public void Translate(Vector3 translation) { position += TransformDirection(translation); }

		/// <summary>
		/// Turns about this transform's own axes, z, then x, then y.
		/// </summary>
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void LookAt(Transform target) { LookAt(target.position); }

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 direction = worldPosition - position;
			if (direction != Vector3.zero)
				rotation = Quaternion.LookRotation(direction, Vector3.up);
		}
	}

	public sealed class RectTransform : Transform
	{
		public Vector2 sizeDelta;

		/// <summary>
		/// The size is sizeDelta, as when the anchors coincide, centred on the pivot.
		/// </summary>
		public Rect rect { get { return new Rect(-sizeDelta.x / 2f, -sizeDelta.y / 2f, sizeDelta.x, sizeDelta.y); } }
	}
}
