// Stand-in for the Unity engine: only the members the game's scripts and the example call, and
// the engine's own part they rely on. Awake, OnEnable, Start, Update and OnDisable are called by
// name; Invoke runs on scaled time; SceneManager.LoadScene asks for a build index that
// PlayerLoop.Load builds after the current click or frame; PlayerPrefs live in a plain file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
	}

	public class Sprite : Object {
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			PlayerLoop.objects.Add (this);
		}

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			PlayerLoop.Refresh (component);
			return component;
		}

		public T GetComponent<T> () {
			return GetComponents<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () {
			return components.OfType<T> ().ToArray ();
		}

		/// <summary>
		/// Runs OnEnable or OnDisable on the components of this object and its children whose
		/// state changes with it.
		/// </summary>
		public void SetActive (bool value) {
			if (activeSelf == value)
				return;
			activeSelf = value;
			PlayerLoop.RefreshTree (this);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		bool isEnabled = true;
		internal bool awoken, live, started;

		public bool enabled {
			get { return isEnabled; }
			set { isEnabled = value; PlayerLoop.Refresh (this); }
		}
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke (string methodName, float time) {
			PlayerLoop.invokes.Add (new PlayerLoop.Call { target = this, method = methodName, due = PlayerLoop.time + time });
		}

		public void CancelInvoke () {
			PlayerLoop.invokes.RemoveAll (call => call.target == this);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		readonly List<Transform> children = new List<Transform> ();

		public Transform parent { get; private set; }
		public int childCount { get { return children.Count; } }

		public Vector3 forward {
			get {
				double yaw = rotation.eulerAngles.y * Math.PI / 180;
				return new Vector3 ((float)Math.Sin (yaw), 0, (float)Math.Cos (yaw));
			}
		}

		public Transform GetChild (int index) {
			return children [index];
		}

		public void SetParent (Transform newParent) {
			if (parent != null)
				parent.children.Remove (this);
			parent = newParent;
			newParent.children.Add (this);
		}

		public void Rotate (Vector3 eulers) {
			rotation.eulerAngles += eulers;
		}

		public void Rotate (Vector3 axis, float angle) {
			Rotate (axis * angle);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 back { get { return new Vector3 (0, 0, -1); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	/// <summary>
	/// Kept as plain Euler angles: the scripts only copy rotations and Rotate them.
	/// </summary>
	public struct Quaternion {
		public Vector3 eulerAngles;

		public override string ToString () {
			return eulerAngles.ToString ();
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();

		public static int Range (int min, int max) {
			return random.Next (min, max);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Application {
		public static void OpenURL (string url) {
			Console.WriteLine ("OpenURL " + url);
		}

		public static void Quit () {
			PlayerLoop.quit = true;
		}
	}

	/// <summary>
	/// Kept in a plain file in the working directory, so the next start of the program sees them.
	/// </summary>
	public static class PlayerPrefs {
		public const string path = "PlayerPrefs.txt";
		static Dictionary<string, object> prefs;

		static Dictionary<string, object> Prefs {
			get {
				if (prefs == null) {
					prefs = new Dictionary<string, object> ();
					foreach (string line in File.Exists (path) ? File.ReadAllLines (path) : new string[0]) {
						string[] parts = line.Split ('\t');
						prefs [parts [0]] = parts [1] == "int" ? (object)int.Parse (parts [2]) : float.Parse (parts [2], CultureInfo.InvariantCulture);
					}
				}
				return prefs;
			}
		}

		public static int GetInt (string key) {
			object value;
			return Prefs.TryGetValue (key, out value) && value is int ? (int)value : 0;
		}

		public static float GetFloat (string key) {
			object value;
			return Prefs.TryGetValue (key, out value) && value is float ? (float)value : 0f;
		}

		public static void SetInt (string key, int value) {
			Set (key, value);
		}

		public static void SetFloat (string key, float value) {
			Set (key, value);
		}

		public static void DeleteAll () {
			Prefs.Clear ();
			Save ();
		}

		static void Set (string key, object value) {
			Prefs [key] = value;
			Save ();
		}

		static void Save () {
			File.WriteAllLines (path, Prefs.OrderBy (p => p.Key, StringComparer.Ordinal).Select (p =>
				p.Key + "\t" + (p.Value is int ? "int" : "float") + "\t" + Convert.ToString (p.Value, CultureInfo.InvariantCulture)));
		}
	}

	public class AudioSource : Behaviour {
		public float volume = 1f;
		public bool mute;
	}

	public class Animator : Behaviour {
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class HeaderAttribute : Attribute {
		public HeaderAttribute (string header) {
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class RangeAttribute : Attribute {
		public RangeAttribute (float min, float max) {
		}
	}

	/// <summary>
	/// The engine player's loop: the objects of the loaded scene, their messages, pending Invokes
	/// and the scene asked for. BuildScene is the player's part that makes a scene's objects.
	/// </summary>
	public static class PlayerLoop {
		internal class Call {
			public MonoBehaviour target;
			public string method;
			public double due;
		}

		public static readonly List<GameObject> objects = new List<GameObject> ();
		public static Action<int> BuildScene;
		public static int pendingScene = -1;
		public static bool quit;
		internal static readonly List<Call> invokes = new List<Call> ();
		internal static double time;
		static bool building;

		/// <summary>
		/// Awake runs once the object is first active; OnEnable and OnDisable follow whether the
		/// behaviour is enabled on an object active in the hierarchy.
		/// </summary>
		internal static void Refresh (Component component) {
			Behaviour behaviour = component as Behaviour;
			if (behaviour == null || building || !behaviour.gameObject.activeInHierarchy && !behaviour.live)
				return;
			if (!behaviour.awoken) {
				behaviour.awoken = true;
				Send (behaviour, "Awake");
			}
			bool live = behaviour.enabled && behaviour.gameObject.activeInHierarchy;
			if (live != behaviour.live) {
				behaviour.live = live;
				Send (behaviour, live ? "OnEnable" : "OnDisable");
			}
		}

		internal static void RefreshTree (GameObject gameObject) {
			foreach (Component component in gameObject.GetComponents<Component> ())
				Refresh (component);
			for (int i = 0; i < gameObject.transform.childCount; i++)
				RefreshTree (gameObject.transform.GetChild (i).gameObject);
		}

		static void Send (Component target, string message) {
			MethodInfo method = target.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null)
				method.Invoke (target, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		static List<Behaviour> Live () {
			return objects.SelectMany (o => o.GetComponents<Behaviour> ()).Where (b => b.live).ToList ();
		}

		/// <summary>
		/// Unloads the scene (OnDisable, pending Invokes dropped), builds scene index and wakes
		/// its objects in the order they were made.
		/// </summary>
		public static void Load (int index) {
			pendingScene = -1;
			foreach (Behaviour behaviour in Live ()) {
				behaviour.live = false;
				Send (behaviour, "OnDisable");
			}
			invokes.Clear ();
			objects.Clear ();
			building = true;
			try {
				BuildScene (index);
			} finally {
				building = false;
			}
			foreach (Component component in objects.SelectMany (o => o.GetComponents<Component> ()).ToList ())
				Refresh (component);
		}

		/// <summary>
		/// One frame: Start for behaviours not started yet, Update for all, then the Invokes that
		/// are due on scaled time.
		/// </summary>
		public static void Frame (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			foreach (Behaviour behaviour in Live ()) {
				if (behaviour.live && !behaviour.started) {
					behaviour.started = true;
					Send (behaviour, "Start");
				}
			}
			foreach (Behaviour behaviour in Live ())
				if (behaviour.live && behaviour.started)
					Send (behaviour, "Update");
			foreach (Call call in invokes.Where (c => c.due <= time + 1e-4).ToList ()) {
				if (invokes.Remove (call))
					Send (call.target, call.method);
			}
		}
	}
}

namespace UnityEngine.UI {

	public class Slider : Behaviour {
		public float value;
	}

	public class Text : Behaviour {
		public string text;
	}

	public class Image : Behaviour {
		public Sprite sprite;
	}

	public class Button : Behaviour {
	}
}

namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		public static void LoadScene (int sceneBuildIndex) {
			PlayerLoop.pendingScene = sceneBuildIndex;
		}
	}
}

namespace UnityEngine.Advertisements {
}
