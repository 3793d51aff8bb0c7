// Stand-in for the Unity engine, which is not on these machines: only the UnityEngine members that
// the scripts in src/ and the example host call, doing the engine's part in the plainest way.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class MonoBehaviour {
	}

	public class GameObject {
		readonly List<MonoBehaviour> components = new List<MonoBehaviour> ();
		public bool activeSelf { get; private set; } = true;

		public T AddComponent<T> () where T : MonoBehaviour, new () {
			T component = new T ();
			components.Add (component);
			return component;
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		// As in Unity: calls the method of that name, private or not, on each script of an active object.
		public void SendMessage (string methodName) {
			if (!activeSelf)
				return;
			foreach (MonoBehaviour component in components)
				component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (component, null);
		}
	}

	// Kept as "key=value" lines in a plain text file, so values outlive the program as on a device:
	// the file named by PLAYERPREFS_FILE, else playerprefs.txt in the working folder.
	public static class PlayerPrefs {
		static readonly string path = Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE") ?? "playerprefs.txt";

		static Dictionary<string, string> Load () {
			Dictionary<string, string> prefs = new Dictionary<string, string> ();
			if (File.Exists (path))
				foreach (string[] pair in File.ReadAllLines (path).Select (line => line.Split ('=', 2)))
					prefs [pair [0]] = pair [1];
			return prefs;
		}

		static void Set (string key, string value) {
			Dictionary<string, string> prefs = Load ();
			prefs [key] = value;
			File.WriteAllLines (path, prefs.Select (pair => pair.Key + "=" + pair.Value));
		}

		// A missing key gives 0 and "", as in Unity.
		public static string GetString (string key) => Load ().TryGetValue (key, out string value) ? value : "";
		public static int GetInt (string key) => int.TryParse (GetString (key), out int value) ? value : 0;
		public static void SetString (string key, string value) => Set (key, value);
		public static void SetInt (string key, int value) => Set (key, value.ToString ());
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		// The key the host presses for this frame.
		public static KeyCode keyDown;

		public static bool GetKeyDown (KeyCode key) => key == keyDown;
	}

	public static class Application {
		// Quit only records the call: the example host ends on it, a test process goes on.
		public static bool quitCalled;

		public static void Quit () => quitCalled = true;
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();

		// As in Unity, the int overload never returns max.
		public static int Range (int min, int max) => random.Next (min, max);
	}
}

namespace UnityEngine.UI {
	public class Text {
		public string text = "";
	}
}
