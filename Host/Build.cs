// Compact builders for the scenes and prefabs: an object, a line each, with the components that
// the scripts read and the values that an inspector would set.
using System;
using UnityEngine;

public static class Build
{
	/// <summary>An object under a parent, with components added in order.</summary>
	public static GameObject Obj(string name, Transform parent = null, params Type[] components)
	{
		var go = new GameObject(name);
		go.transform.parent = parent;
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}
	public static GameObject At(this GameObject go, float x, float y, float z) { go.transform.localPosition = new Vector3(x, y, z); return go; }
	public static T Add<T>(this GameObject go, Action<T> set = null) where T : Component
	{
		T c = go.AddComponent<T>();
		set?.Invoke(c);
		return c;
	}
	public static GameObject With<T>(this GameObject go, Action<T> set = null) where T : Component { go.Add(set); return go; }

	public static GameObject Panel(string name, Transform parent = null) { return Obj(name, parent, typeof(UIPanel)); }
	public static GameObject Label(string name, Transform parent, string text = "") { return Obj(name, parent).With<UILabel>(l => l.text = text); }
	public static GameObject Sprite(string name, Transform parent, string sprite = "") { return Obj(name, parent).With<UISprite>(s => s.spriteName = sprite); }

	/// <summary>A button: a collider that takes the clicks and the scripts, a background sprite and a label.</summary>
	public static GameObject Button(string name, Transform parent, string text, params Type[] scripts)
	{
		GameObject go = Obj(name, parent, typeof(BoxCollider));
		Sprite("Background", go.transform, name);
		Label("Label", go.transform, text);
		foreach (Type t in scripts) go.AddComponent(t);
		return go;
	}
	public static GameObject Button<T>(string name, Transform parent, string text, Action<T> set = null) where T : Component
	{
		GameObject go = Button(name, parent, text);
		go.Add(set);
		return go;
	}

	/// <summary>A panel that starts hidden, its buttons unclickable.</summary>
	public static GameObject Off(this GameObject panel)
	{
		panel.GetComponent<UIPanel>().enabled = false;
		foreach (BoxCollider box in panel.GetComponentsInChildren<BoxCollider>()) box.enabled = false;
		return panel;
	}

	/// <summary>Wires a click to an existing method of another object, as the kit's button message does.</summary>
	public static GameObject Sends(this GameObject button, GameObject target, string function)
	{
		return button.With<UIButtonMessage>(m => { m.target = target; m.functionName = function; });
	}

	public static GameObject Sound(string name, Transform parent = null) { return Obj(name, parent, typeof(AudioSource)); }
	public static GameObject Camera(string name, Transform parent = null, bool enabled = false)
	{
		GameObject go = Obj(name, parent);
		go.Add<Camera>(c => c.enabled = enabled);
		return go;
	}
}
