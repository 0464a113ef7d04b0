// The start: plays the engine player's part for the scripts. It builds scene 0, then each scene
// that SceneManager.LoadScene asks for once the current line is done, runs frames, and reads one
// line a step from standard input: "Script.Method [arg]", "wait S", "slide Name V", "show Name",
// "prefs".
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	public const float Step = 0.02f;

	static void Main () {
		Start ();
		string line;
		while (!PlayerLoop.quit && (line = Console.ReadLine ()) != null)
			Run (line);
	}

	public static void Start () {
		PlayerLoop.BuildScene = Scenes.Build;
		PlayerLoop.pendingScene = 0;
		Settle ();
	}

	/// <summary>
	/// Loads the scene asked for, if any, and runs its first frame.
	/// </summary>
	static void Settle () {
		while (PlayerLoop.pendingScene >= 0) {
			PlayerLoop.Load (PlayerLoop.pendingScene);
			PlayerLoop.Frame (Step);
		}
	}

	public static void Run (string line) {
		string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		try {
			if (words.Length == 0) {
				return;
			} else if (words [0] == "wait") {
				int frames = (int)Math.Round (float.Parse (words [1], CultureInfo.InvariantCulture) / Step);
				for (int i = 0; i < frames && !PlayerLoop.quit; i++) {
					PlayerLoop.Frame (Step);
					Settle ();
				}
			} else if (words [0] == "slide") {
				Find (words [1]).GetComponent<Slider> ().value = float.Parse (words [2], CultureInfo.InvariantCulture);
				Click (null, words [1].StartsWith ("Sound") ? "SoundSet" : "MusicSet", null);
			} else if (words [0] == "show") {
				Show (Find (words [1]).transform, "");
			} else if (words [0] == "prefs") {
				foreach (string pref in File.Exists (PlayerPrefs.path) ? File.ReadAllLines (PlayerPrefs.path) : new string[0])
					Console.WriteLine (pref);
			} else {
				string[] parts = words [0].Split ('.');
				if (parts.Length != 2)
					throw new ArgumentException ("no such command");
				Click (parts [0], parts [1], words.Length > 1 ? words [1] : null);
			}
			Settle ();
		} catch (Exception e) {
			Console.WriteLine ("can't run '" + line + "': " + e.Message);
		}
	}

	static GameObject Find (string name) {
		GameObject found = PlayerLoop.objects.FirstOrDefault (o => o.name == name);
		if (found == null)
			throw new ArgumentException ("no object " + name + " in this scene");
		return found;
	}

	/// <summary>
	/// Calls a public handler of a script in the scene, as a button wired to it would, with the
	/// argument read as the parameter's type, or as the scene object of that name.
	/// </summary>
	static void Click (string script, string method, string arg) {
		Component target = PlayerLoop.objects.SelectMany (o => o.GetComponents<Component> ())
			.FirstOrDefault (c => (script == null || c.GetType ().Name == script) && c.GetType ().GetMethod (method) != null);
		if (target == null)
			throw new ArgumentException ("no script " + (script ?? "") + " with a public " + method + " in this scene");
		MethodInfo handler = target.GetType ().GetMethod (method);
		object[] args = handler.GetParameters ().Select (p => p.ParameterType == typeof (GameObject) ? Find (arg)
			: Convert.ChangeType (arg, p.ParameterType, CultureInfo.InvariantCulture)).ToArray ();
		handler.Invoke (target, BindingFlags.DoNotWrapExceptions, null, args, null);
	}

	static void Show (Transform transform, string indent) {
		Console.WriteLine (indent + transform.gameObject.name + (transform.gameObject.activeSelf ? " active" : " inactive"));
		foreach (Component component in transform.gameObject.GetComponents<Component> ()) {
			var values = component.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)
				.Where (f => f.DeclaringType != typeof (UnityEngine.Object) && !f.FieldType.IsArray)
				.Select (f => f.Name + "=" + Format (f.GetValue (component)));
			if (component is Behaviour)
				values = values.Prepend ("enabled=" + ((Behaviour)component).enabled);
			Console.WriteLine (indent + "  " + component.GetType ().Name + " " + string.Join (" ", values));
		}
		for (int i = 0; i < transform.childCount; i++)
			Show (transform.GetChild (i), indent + "    ");
	}

	static string Format (object value) {
		if (value == null)
			return "none";
		if (value is Component)
			return ((Component)value).gameObject.name;
		if (value is UnityEngine.Object)
			return ((UnityEngine.Object)value).name;
		return Convert.ToString (value, CultureInfo.InvariantCulture);
	}
}
