// Stand-in for the Unity engine, which can't be had here: only the members that the game's scripts
// call, plus the engine's own part (scenes loaded by name, and frames that call the scripts).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode { None, Escape }

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
	}

	public class Object { public string name; }

	public class Sprite : Object { }

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		/// <summary>
		/// Only sets the flag; unlike Unity, no OnEnable or OnDisable is called.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this, name = name };
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
	}

	public class SpriteRenderer : Component { public Sprite sprite; }

	/// <summary>
	/// Prints the trigger; unlike Unity's Animator, it plays nothing.
	/// </summary>
	public class Animator : Component { public void SetTrigger(string trigger) => Console.WriteLine(name + " animator: " + trigger); }

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message) => Console.WriteLine(message);

		public void StartCoroutine(IEnumerator routine) => Engine.Step(routine);
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class AsyncOperation
	{
		public bool isDone;
		public float progress;
	}

	public static class Time { public static float timeScale = 1f, deltaTime; }

	public static class Input { public static bool GetKeyDown(KeyCode key) => key == Engine.key; }

	public static class AudioListener { public static float volume = 1f; }

	public static class Application
	{
		public static string identifier = "com.example.game";

		/// <summary>
		/// Prints the link where Unity would open it.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("open " + url);
	}

	public static class Resources
	{
		/// <summary>
		/// Finds only a .png under Resources beside the program and returns an empty object named
		/// after the file; Unity loads the asset's data from the build.
		/// </summary>
		public static T Load<T>(string path) where T : Object, new()
		{
			bool found = File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png"));
			return found ? new T { name = Path.GetFileName(path) } : null;
		}
	}

	// The engine's own part: the scenes by name, the loaded scene's objects, and frames.
	public static class Engine
	{
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static List<GameObject> objects = new List<GameObject>();
		public static string scene;
		internal static string next;
		internal static KeyCode key;
		static float time, fixedTime;
		// Each coroutine, with the scaled time at which it goes on.
		static Dictionary<IEnumerator, float> routines = new Dictionary<IEnumerator, float>();

		static IEnumerable<MonoBehaviour> Behaviours() => objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static void Call(MonoBehaviour behaviour, string method, BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic) => behaviour.GetType().GetMethod(method, flags | BindingFlags.Instance, null, Type.EmptyTypes, null)?.Invoke(behaviour, null);

		// Calls that public method on each active behaviour, as a click or an animation event does.
		public static void Send(string method)
		{
			foreach (MonoBehaviour behaviour in Behaviours())
				Call(behaviour, method, BindingFlags.Public);
		}

		internal static void Step(IEnumerator routine)
		{
			if (routine.MoveNext())
				routines[routine] = time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f);
			else
				routines.Remove(routine);
		}

		/// <summary>
		/// Only Start, FixedUpdate and Update are called here; Unity also calls Awake and OnEnable.
		/// </summary>
		public static void Frame(float seconds, KeyCode key = KeyCode.None)
		{
			if (next != null)
			{
				scene = next;
				next = null;
				objects.Clear();
				routines.Clear();
				scenes[scene]();
			}
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			Engine.key = key;
			var waiting = routines.ToList();
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started))
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			// A physics step each 0.02 s of scaled time, so a frame has none, one or more.
			for (; fixedTime + 0.02f <= time + 0.0001f; fixedTime += 0.02f)
				foreach (MonoBehaviour behaviour in Behaviours())
					Call(behaviour, "FixedUpdate");
			foreach (MonoBehaviour behaviour in Behaviours())
				Call(behaviour, "Update");
			// With a margin for rounding in the sum of frame times.
			foreach (var routine in waiting.Where(r => r.Value <= time + 0.0001f))
				Step(routine.Key);
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component { public Sprite sprite; }

	public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string name) => Engine.next = name;

		/// <summary>
		/// The operation never finishes: isDone stays false and progress 0, unlike Unity, where
		/// they advance as the scene loads.
		/// </summary>
		public static AsyncOperation LoadSceneAsync(string name)
		{
			LoadScene(name);
			return new AsyncOperation();
		}
	}
}
