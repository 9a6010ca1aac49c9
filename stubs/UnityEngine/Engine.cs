// Stand-in for the Unity engine: objects, components, the frame loop and the application, written
// from what the showcase's scripts call. It is not Unity's code and has no renderer.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		bool destroyed;

		// A missing or destroyed object is false.
		public static implicit operator bool (Object exists) {
			return (object)exists != null && !exists.destroyed;
		}

		public static void Destroy (Object obj) {
			obj.destroyed = true;
			Component component = obj as Component;
			if (component != null) component.gameObject.components.Remove(component);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public int layer;
		public Transform transform;
		public readonly List<Component> components = new List<Component>();

		// A new object belongs to the scene being built.
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		// Calls the named method on every script of this object, enabled or not.
		public void SendMessage (string methodName, object value, SendMessageOptions options) {
			bool received = false;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
				received |= Engine.Call(script, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError(name + " has no receiver for " + methodName);
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
	}

	// The engine's part that the host drives: the scenes it can load by name, the live objects
	// and the frame.
	public static class Engine {
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string level;
		internal static string nextLevel;

		// The objects of the scene before go, and the named scene is built.
		public static void Load (string name) {
			if (!scenes.ContainsKey(name)) {
				Debug.LogError("LoadLevel: there is no scene named " + name);
				return;
			}
			objects.Clear();
			level = name;
			scenes[name]();
			Console.WriteLine("Loaded scene " + name);
		}

		// Start for each enabled script not started yet, then Update, then OnGUI. Input lasts this
		// frame alone, and a level asked for is loaded after it.
		public static void Frame () {
			Each("Start");
			Each("Update");
			GUI.drawn.Clear();
			Each("OnGUI");
			Input.touches = new Touch[0];
			Input.mouseButton = false;
			Input.axes.Clear();
			GUI.click = null;
			if (nextLevel != null) {
				string name = nextLevel;
				nextLevel = null;
				Load(name);
			}
		}

		static void Each (string message) {
			foreach (MonoBehaviour script in objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray()) {
				if (!script || !script.enabled || message == "Start" && script.started) continue;
				if (message == "Start") script.started = true;
				Call(script, message, null);
			}
		}

		// Calls a method by its name, private or not, with the value when it takes one. What it
		// throws is logged and the frame goes on.
		internal static bool Call (Object target, string method, object value) {
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return false;
			try {
				m.Invoke(target, m.GetParameters().Length == 1 ? new[] { value } : null);
			} catch (TargetInvocationException e) {
				Debug.LogError(e.InnerException);
			}
			return true;
		}
	}

	public static class Application {
		public static string openedURL;

		// There is no browser here: the URL is printed and kept.
		public static void OpenURL (string url) {
			openedURL = url;
			Console.WriteLine("OpenURL " + url);
		}

		public static void LoadLevel (string name) {
			Engine.nextLevel = name;
		}
	}

	public static class Screen {
		public static int width;
		public static int height;
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Debug {
		public static void LogError (object message) {
			Console.Error.WriteLine(message);
		}
	}
}
