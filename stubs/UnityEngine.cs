// Stand-in for the Unity engine: the members the scripts call, and the player's frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute;

public class RangeAttribute (float min, float max) : Attribute;

public class RequireComponent (Type type) : Attribute;

public class MonoBehaviour {
	public GameObject gameObject;

	public T GetComponent<T> () => gameObject.GetComponent<T> ();

	public T GetComponentInParent<T> () {
		var o = gameObject;
		while (o.GetComponent<T> () == null && o.parent != null)
			o = o.parent;
		return o.GetComponent<T> ();
	}
}

public class GameObject {
	public string name;
	public bool activeSelf = true;
	internal GameObject parent;
	internal List<MonoBehaviour> components = new ();

	public GameObject (string name, GameObject parent) {
		this.name = name;
		this.parent = parent;
		Player.objects.Add (this);
	}

	internal bool activeInHierarchy => activeSelf && (parent == null || parent.activeInHierarchy);

	/// <summary>
	/// This stub also finds inactive objects, unlike Unity, whose Find returns only active ones.
	/// </summary>
	public static GameObject Find (string name) => Player.objects.Find (o => o.name == name);

	public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

	public T AddComponent<T> () where T : MonoBehaviour, new () {
		var component = new T { gameObject = this };
		components.Add (component);
		return component;
	}

	public void SetActive (bool value) => activeSelf = value;
}

public static class Debug {
	public static void Log (object message) => Console.WriteLine (message);
}

public static class Time {
	/// <summary>
	/// This stub uses a fixed half-second step, unlike Unity, which measures each frame.
	/// </summary>
	public static float deltaTime = 0.5f;
}

public static class Application {
	public static void Quit () => Player.quit = true;
}

public record struct Vector2 (float x, float y);

public record struct Rect (float width);

public class RectTransform {
	public Rect rect;
	public Vector2 sizeDelta;
}

public static class Player {
	internal static List<GameObject> objects = new ();
	static HashSet<MonoBehaviour> started = new ();
	public static bool quit;

	public static void NewScene () {
		objects.Clear ();
		started.Clear ();
		quit = false;
	}

	public static void Run (float seconds) {
		for (float t = 0; t < seconds && !quit; t += Time.deltaTime) {
			foreach (var c in objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components).ToList ()) {
				if (started.Add (c))
					Call (c, "Start");
				Call (c, "Update");
			}
		}
	}

	static void Call (MonoBehaviour c, string name) {
		// A public Start or Update is never called here, unlike Unity, which calls these methods
		// whatever their access.
		c.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (c, BindingFlags.DoNotWrapExceptions, null, null, null);
	}
}
