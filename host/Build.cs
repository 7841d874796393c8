/*
 * Static helpers the scene builders use to create GameObjects: tagged plain objects, UI objects
 * that carry a RectTransform, screen-sized canvases, UI graphics and buttons, arrays filled by
 * index, prefabs with added components, and sphere colliders. The UI helpers build on each other.
 * Canvas, Graphic and ButtonImage all start from UI, so every graphic sits on a RectTransform
 * under its parent's transform.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the scene builders make objects with: art is a blank placeholder, UI elements carry a
/// RectTransform, canvases are the screen's size.
/// </summary>
public static class Build
{
	public static GameObject Obj(string name, Transform parent = null, string tag = "Untagged", bool active = true)
	{
		GameObject go = new GameObject(name);
		// Passing false keeps the new object's local position, rotation and scale as they are,
		// instead of preserving its world pose under the new parent.
		if (parent != null)
			go.transform.SetParent(parent, false);
		go.tag = tag;
		go.SetActive(active);
		return go;
	}

	public static GameObject Obj(string name, Transform parent, Vector3 localPosition)
	{
		GameObject go = Obj(name, parent);
		// Set after parenting, so the value is relative to the parent; with a null parent it is a
		// world position.
		go.transform.localPosition = localPosition;
		return go;
	}

	public static GameObject UI(string name, Transform parent, bool active = true)
	{
		// The RectTransform is requested at creation, which is what lets Canvas cast go.transform
		// to RectTransform without failing.
		GameObject go = new GameObject(name, typeof(RectTransform));
		if (parent != null)
			go.transform.SetParent(parent, false);
		go.SetActive(active);
		return go;
	}

	public static Canvas Canvas(string name, bool enabled, Transform parent = null)
	{
		GameObject go = UI(name, parent);
		((RectTransform)go.transform).sizeDelta = new Vector2(Screen.width, Screen.height);
		Canvas canvas = go.AddComponent<Canvas>();
		canvas.enabled = enabled;
		return canvas;
	}

	public static T Graphic<T>(string name, Component parent, bool enabled = true) where T : Graphic
	{
		// The parent is any Component, and its transform is used, so passing a Canvas places the
		// graphic directly under the canvas object.
		T graphic = UI(name, parent.transform).AddComponent<T>();
		graphic.enabled = enabled;
		return graphic;
	}

	public static Text Text(string name, Component parent, bool enabled = true)
	{
		return Graphic<Text>(name, parent, enabled);
	}

	public static RawImage Raw(string name, Component parent, bool enabled = true)
	{
		return Graphic<RawImage>(name, parent, enabled);
	}

	/// <summary>
	/// A raw image that is also a button.
	/// </summary>
	public static RawImage ButtonImage(string name, Component parent, bool enabled = true)
	{
		RawImage image = Raw(name, parent, enabled);
		image.gameObject.AddComponent<Button>();
		return image;
	}

	public static Image Image(string name, Component parent, bool enabled = true)
	{
		return Graphic<Image>(name, parent, enabled);
	}

	public static T[] Many<T>(int count, Func<int, T> make)
	{
		// The make function is called once per index, in order from 0 to count - 1. A count of 0
		// gives an empty array; a negative count makes the array allocation throw.
		T[] all = new T[count];
		for (int i = 0; i < count; i++)
			all[i] = make(i);
		return all;
	}

	public static GameObject Prefab(string name, params Type[] components)
	{
		GameObject prefab = EngineHost.Prefab(name);
		// Components are added in the order given.
		foreach (Type type in components)
			prefab.AddComponent(type);
		return prefab;
	}

	public static SphereCollider Sphere(GameObject go, float radius)
	{
		SphereCollider collider = go.AddComponent<SphereCollider>();
		collider.radius = radius;
		return collider;
	}
}
