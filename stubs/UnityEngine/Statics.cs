// Stand-in for the Unity engine (not Unity's code): time, input, settings storage, the
// application and the console, with only the members that the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Time {
		/// <summary>
		/// Scaled seconds since the host started; Engine.Frame advances both.
		/// </summary>
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	/// <summary>
	/// Kept in memory for one run.
	/// </summary>
	public static class PlayerPrefs {
		public static readonly SortedDictionary<string, object> stored = new SortedDictionary<string, object> ();

		public static string GetString (string key) {
			return stored.TryGetValue (key, out object value) && value is string s ? s : "";
		}

		public static int GetInt (string key) {
			return stored.TryGetValue (key, out object value) && value is int i ? i : 0;
		}

		public static void SetString (string key, string value) {
			stored[key] = value;
		}

		public static void SetInt (string key, int value) {
			stored[key] = value;
		}

		public static bool HasKey (string key) {
			return stored.ContainsKey (key);
		}

		public static void DeleteAll () {
			stored.Clear ();
		}
	}

	public static class Application {
		public static string loadedLevelName => Engine.sceneName;
		public static int loadedLevel => Engine.SceneIndex (Engine.sceneName);

		public static void LoadLevel (string name) {
			Engine.RequestLoad (name);
		}

		public static void LoadLevel (int index) {
			Engine.RequestLoad (Engine.SceneName (index));
		}

		public static void Quit () {
			Engine.quit = true;
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("OpenURL " + url);
		}
	}

	public enum KeyCode {
		Escape = 27,
	}

	public static class Input {
		public static bool GetKeyDown (KeyCode key) {
			return Engine.pressed == key;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}
}
