// Stand-in for the Unity engine: only the members that src/ and example/ call.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class MonoBehaviour {}
	public class Sprite { public string name; }
	public class GameObject {
		static List<GameObject> scene = new();
		string name;
		List<object> components = new();
		public GameObject(string name) { this.name = name; scene.Add(this); }
		public static GameObject Find(string name) => scene.FindLast(o => o.name == name);
		public T AddComponent<T>() where T : new() { T component = new T(); components.Add(component); return component; }
		/// <summary>
		/// Searches only this object's own components, unlike Unity, which also searches its
		/// children.
		/// </summary>
		public T GetComponentInChildren<T>() => (T)components.Find(c => c is T);
	}
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => ints[key] = value;
	}
	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
	/// <summary>
	/// Only prints the level number, where Unity loads that scene.
	/// </summary>
	public static class Application { public static void LoadLevel(int level) => Console.WriteLine("LoadLevel " + level); }
}

namespace UnityEngine.UI {
	public class Image { public bool enabled = true; public Sprite sprite; }
	public class Text { public string text; }
	public class Button { public bool enabled = true; public ButtonClickedEvent onClick = new(); }
	public class ButtonClickedEvent : List<Action> {
		public void AddListener(Action call) => Add(call);
		public void RemoveAllListeners() => Clear();
		public void Invoke() => ForEach(call => call());
	}
}
