// Stand-in for the Unity engine (UnityEngine), not Unity itself: only the members that the game's
// scripts under src/ and the start (exemplo/) call, plain but doing what the scripts rely on. It
// renders and plays nothing; Engine at the bottom is the engine's loop, driven by the host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static T FindObjectOfType<T> () where T : Component
		{
			return (T) FindObjectOfType (typeof (T));
		}

		public static Component FindObjectOfType (Type type)
		{
			return Engine.Components ().FirstOrDefault (c => type.IsInstanceOfType (c) && c.gameObject.activeInHierarchy);
		}

		public static T[] FindObjectsOfType<T> () where T : Component
		{
			return Engine.Components ().OfType<T> ().Where (c => c.gameObject.activeInHierarchy).ToArray ();
		}

		public static void DontDestroyOnLoad (Object target)
		{
			Transform root = ((target as Component)?.gameObject ?? (GameObject) target).transform;
			while (root.parent != null)
				root = root.parent;
			root.gameObject.kept = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept, destroyed;
		private bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			Engine.roots.Add (this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value)
		{
			if (active == value)
				return;
			active = value;
			Engine.Refresh (this);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			Engine.Sync (component);
			return component;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T GetComponentInChildren<T> ()
		{
			T found = GetComponent<T> ();
			foreach (Transform child in transform.children) {
				if (found != null)
					break;
				found = child.gameObject.GetComponentInChildren<T> ();
			}
			return found;
		}

		/// <summary>Calls the method of that name, private ones too, on every script of this object.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			MonoBehaviour[] receivers = components.OfType<MonoBehaviour> ().Where (s => Engine.Method (s, methodName) != null).ToArray ();
			if (receivers.Length == 0)
				throw new MissingMethodException ("SendMessage " + methodName + " has no receiver on " + name);
			foreach (MonoBehaviour script in receivers)
				Engine.Call (script, methodName, value);
		}

		public static GameObject Find (string name)
		{
			return Engine.Objects ().FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindWithTag (string tag)
		{
			return Engine.Objects ().FirstOrDefault (o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		internal bool awoken, live, started;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public T GetComponentInChildren<T> ()
		{
			return gameObject.GetComponentInChildren<T> ();
		}

		/// <summary>Called when the component starts or stops being enabled and active.</summary>
		internal virtual void Live (bool on)
		{
		}
	}

	public class Transform : Component
	{
		public Transform parent { get; private set; }
		internal readonly List<Transform> children = new List<Transform> ();

		public int childCount => children.Count;

		public void SetParent (Transform newParent)
		{
			if (parent != null)
				parent.children.Remove (this);
			else
				Engine.roots.Remove (gameObject);
			parent = newParent;
			if (parent != null)
				parent.children.Add (this);
			else
				Engine.roots.Add (gameObject);
			Engine.Refresh (gameObject);
		}
	}

	public class Behaviour : Component
	{
		private bool isEnabled = true;

		public bool enabled {
			get => isEnabled;
			set {
				if (isEnabled == value)
					return;
				isEnabled = value;
				Engine.Sync (this);
			}
		}

		public bool isActiveAndEnabled => isEnabled && gameObject.activeInHierarchy;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Light : Behaviour
	{
	}

	public class Collider : Component
	{
	}

	public class AudioSource : Behaviour
	{
		public bool mute;
		/// <summary>As in Unity, such a source plays whenever it becomes enabled and active.</summary>
		public bool playOnAwake;
		private bool playing;

		public bool isPlaying => playing && isActiveAndEnabled;

		public void Play ()
		{
			// Unity does not play a disabled source, nor one on an inactive object.
			playing = isActiveAndEnabled;
		}

		public void Stop ()
		{
			playing = false;
		}

		internal override void Live (bool on)
		{
			playing = on && playOnAwake;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public static class Time
	{
		public static float timeScale = 1f;
		/// <summary>The frame's step times timeScale.</summary>
		public static float deltaTime;
	}

	public static class Application
	{
		public static int targetFrameRate;
		/// <summary>A folder of the user's; tests point it at a temporary one.</summary>
		public static string persistentDataPath = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "JogoDaFada");
	}

	/// <summary>Kept in a file under Application.persistentDataPath, written on every change.</summary>
	public static class PlayerPrefs
	{
		private static Dictionary<string, string> values;
		private static string loadedFrom;

		private static string FilePath => Path.Combine (Application.persistentDataPath, "PlayerPrefs.txt");

		private static Dictionary<string, string> Values ()
		{
			if (loadedFrom != FilePath) {
				loadedFrom = FilePath;
				values = new Dictionary<string, string> ();
				if (File.Exists (loadedFrom)) {
					foreach (string line in File.ReadAllLines (loadedFrom)) {
						string[] pair = line.Split ('\t', 2);
						values [pair [0]] = pair [1];
					}
				}
			}
			return values;
		}

		private static void Set (string key, string value)
		{
			Values () [key] = value;
			Directory.CreateDirectory (Application.persistentDataPath);
			File.WriteAllLines (FilePath, values.Select (p => p.Key + "\t" + p.Value));
		}

		public static void SetInt (string key, int value) => Set (key, value.ToString ());
		public static void SetString (string key, string value) => Set (key, value);
		public static bool HasKey (string key) => Values ().ContainsKey (key);
		public static string GetString (string key, string defaultValue = "") => Values ().TryGetValue (key, out string value) ? value : defaultValue;

		public static int GetInt (string key, int defaultValue = 0)
		{
			return int.TryParse (GetString (key), out int value) ? value : defaultValue;
		}
	}

	/// <summary>The device's one on-screen keyboard: Open shows it afresh with the text given, and the host types into it and closes it.</summary>
	public class TouchScreenKeyboard
	{
		public static readonly TouchScreenKeyboard device = new TouchScreenKeyboard ();
		public string text;
		public bool active;

		public static TouchScreenKeyboard Open (string text)
		{
			device.text = text;
			device.active = true;
			return device;
		}
	}

	/// <summary>Stands in for the online leaderboard: it prints what it was sent.</summary>
	public static class Social
	{
		public static void ReportScore (long score, string board, Action<bool> callback)
		{
			Console.WriteLine ("leaderboard " + board + ": " + score);
			callback (true);
		}
	}

	/// <summary>
	/// The engine's loop as Unity runs it for these scripts. The host gives BuildScene, which makes a
	/// scene's objects and wires their fields; Load awakens them afterwards, as a scene file does.
	/// </summary>
	public static class Engine
	{
		public static Action<string> BuildScene;
		public static string ActiveScene { get; private set; }
		internal static string pendingScene;
		internal static readonly List<GameObject> roots = new List<GameObject> ();
		private static bool building;
		private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		public static void Reset ()
		{
			roots.Clear ();
			pendingScene = ActiveScene = null;
			Time.timeScale = 1f;
			Time.deltaTime = 0f;
			AudioListener.volume = 1f;
		}

		/// <summary>Drops the objects whose root is not kept, builds the scene and awakens it.</summary>
		public static void Load (string scene)
		{
			foreach (GameObject root in roots.Where (r => !r.kept).ToList ()) {
				foreach (GameObject o in Objects (root))
					o.destroyed = true;
				Refresh (root);
				roots.Remove (root);
			}
			ActiveScene = scene;
			building = true;
			try {
				BuildScene (scene);
			} finally {
				building = false;
			}
			foreach (GameObject root in roots.ToList ())
				Refresh (root);
		}

		/// <summary>One frame: a pending scene load, then Start, Update and OnGUI.</summary>
		public static void Frame (float step)
		{
			if (pendingScene != null) {
				string scene = pendingScene;
				pendingScene = null;
				Load (scene);
			}
			Time.deltaTime = step * Time.timeScale;
			List<MonoBehaviour> scripts = Components ().OfType<MonoBehaviour> ().ToList ();
			foreach (MonoBehaviour script in scripts) {
				if (!script.started && script.isActiveAndEnabled) {
					script.started = true;
					Call (script, "Start");
				}
			}
			foreach (string phase in new[] { "Update", "OnGUI" }) {
				foreach (MonoBehaviour script in scripts) {
					if (script.started && script.isActiveAndEnabled)
						Call (script, phase);
				}
			}
		}

		internal static IEnumerable<GameObject> Objects (GameObject root = null)
		{
			if (root == null)
				return roots.ToList ().SelectMany (r => Objects (r));
			return new[] { root }.Concat (root.transform.children.SelectMany (c => Objects (c.gameObject)));
		}

		internal static IEnumerable<Component> Components ()
		{
			return Objects ().SelectMany (o => o.components).ToList ();
		}

		internal static void Refresh (GameObject gameObject)
		{
			foreach (GameObject o in Objects (gameObject))
				foreach (Component component in o.components.ToList ())
					Sync (component);
		}

		/// <summary>Awake once when first active, then OnEnable or OnDisable as that state changes.</summary>
		internal static void Sync (Component component)
		{
			if (building)
				return;
			bool active = component.gameObject.activeInHierarchy;
			if (active && !component.awoken) {
				component.awoken = true;
				Call (component, "Awake");
			}
			bool on = active && (!(component is Behaviour behaviour) || behaviour.enabled);
			if (on != component.live) {
				component.live = on;
				component.Live (on);
				Call (component, on ? "OnEnable" : "OnDisable");
			}
		}

		internal static MethodInfo Method (Component component, string name)
		{
			Type type = component.GetType ();
			if (!methods.TryGetValue ((type, name), out MethodInfo method)) {
				method = component is MonoBehaviour ? type.GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
				methods [(type, name)] = method;
			}
			return method;
		}

		/// <summary>Runs a script's method; its exception is printed and the loop goes on, as Unity logs it.</summary>
		internal static void Call (Component component, string name, object value = null)
		{
			MethodInfo method = Method (component, name);
			if (method == null)
				return;
			try {
				method.Invoke (component, method.GetParameters ().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Console.WriteLine (e.InnerException.GetType ().Name + " in " + component.GetType ().Name + "." + name + ": " + e.InnerException.Message);
			}
		}
	}
}
