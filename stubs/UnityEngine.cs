// Stand-in for the Unity engine, not Unity itself: only the UnityEngine members that the game's
// scripts call, and what a host (example/) needs to drive them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		float destroyAt = float.PositiveInfinity;
		public string name;

		/// <summary>
		/// Unity destroys the object at the end of the frame; here it reads as null at once.
		/// </summary>
		public static void Destroy(Object obj) { obj.destroyAt = float.NegativeInfinity; }
		public static void Destroy(Object obj, float t) { obj.destroyAt = Time.time + t; }

		// A destroyed object reads as null, as in Unity.
		static bool Gone(Object o) { return (object)o == null || Time.time > o.destroyAt; }
		public static bool operator ==(Object a, Object b) { return Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return base.Equals(o); }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public class GameObject : Object {
		List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;

		public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); }
		public void SetActive(bool value) { activeSelf = value; }
		public T AddComponent<T>() where T : Component, new() { T c = new T(); c.gameObject = this; components.Add(c); return c; }
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

		// Calls the method of that name, public or private, on each of this object's scripts.
		public void SendMessage(string methodName, object value = null) {
			// Unlike Unity, this also reaches inactive objects and stays silent when no component
			// has the method.
			foreach (Component c in components.ToList()) {
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null) m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component { public Vector3 position; }
	public class Behaviour : Component { public bool enabled = true; }
	public class MonoBehaviour : Behaviour { }
	public class GUITexture : Behaviour { public Color color; }
	public class Collider : Component { }
	public class Sprite : Object { }

	public class Collision {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Animator : Behaviour {
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool value) && value; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Color { public float a; }

	public enum KeyCode { Escape }

	public static class Input {
		public static string keyUp; // the key the host releases in this frame
		public static bool GetKeyUp(KeyCode key) { return GetKeyUp(key.ToString().ToLower()); }
		public static bool GetKeyUp(string name) { return keyUp == name; }
	}

	public static class Time { public static float deltaTime, time; }
	public static class AudioListener { public static bool pause; }
	public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }

	public static class PlayerPrefs {
		/// <summary>
		/// Values last only while the process runs, whereas Unity keeps them on disk.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { return ints.TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Application {
		public static object level; // the screen asked for, a number or a name, for the host to load
		public static bool quit;
		public static bool isLoadingLevel { get { return level != null; } }
		public static void LoadLevel(int index) { level = index; }
		public static void LoadLevel(string name) { level = name; }
		/// <summary>
		/// Only sets a flag that the host reads; unlike Unity, nothing stops here.
		/// </summary>
		public static void Quit() { quit = true; }
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour { public string text; }
}
