// Stand-in for the Unity engine's player loop (not Unity's code): loads the scenes that the host
// builds in code, wakes behaviours, runs frames (Start, Update, Invoke, LateUpdate) and delivers
// the messages that physics would send.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static readonly List<GameObject> objects = new List<GameObject> ();
		public static string sceneName;
		public static KeyCode? pressed;
		public static bool quit;

		static readonly List<string> sceneNames = new List<string> ();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action> ();
		static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)> ();
		static string pendingScene;

		/// <summary>
		/// Scenes are numbered in the order they are registered.
		/// </summary>
		public static void Register (string name, Action build) {
			sceneNames.Add (name);
			builders[name] = build;
		}

		public static int SceneIndex (string name) {
			return sceneNames.IndexOf (name);
		}

		public static string SceneName (int index) {
			return index >= 0 && index < sceneNames.Count ? sceneNames[index] : "#" + index;
		}

		internal static void RequestLoad (string name) {
			pendingScene = name;
		}

		/// <summary>
		/// Drops the scene's objects and pending Invokes, builds the new scene, then wakes its
		/// active objects.
		/// </summary>
		public static void Load (string name) {
			if (!builders.TryGetValue (name, out Action build)) {
				Console.WriteLine ("Scene '" + name + "' couldn't be loaded: it is not registered");
				return;
			}
			objects.Clear ();
			invokes.Clear ();
			sceneName = name;
			build ();
			foreach (GameObject o in objects.ToList ()) {
				if (o.activeSelf) {
					Wake (o);
				}
			}
		}

		internal static void Wake (GameObject o) {
			foreach (MonoBehaviour b in o.GetComponents<MonoBehaviour> ()) {
				if (!b.awake) {
					b.awake = true;
					Send (b, "Awake");
				}
			}
		}

		internal static void Schedule (MonoBehaviour target, string method, float delay) {
			invokes.Add ((target, method, Time.time + delay));
		}

		/// <summary>
		/// One frame of the given length; input (a click or a physics message) comes after Start,
		/// before Update. A scene load asked for during the frame happens at its end.
		/// </summary>
		public static void Frame (float seconds, Action input = null) {
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Active ()) {
				if (!b.started) {
					b.started = true;
					Send (b, "Start");
				}
			}
			if (input != null) {
				Safely (input);
			}
			foreach (MonoBehaviour b in Active ().Where (b => b.started)) {
				Send (b, "Update");
			}
			var due = invokes.Where (i => i.due <= Time.time).OrderBy (i => i.due).ToList ();
			invokes.RemoveAll (due.Contains);
			foreach (var i in due) {
				Send (i.target, i.method);
			}
			foreach (MonoBehaviour b in Active ().Where (b => b.started)) {
				Send (b, "LateUpdate");
			}
			pressed = null;
			if (pendingScene != null) {
				string name = pendingScene;
				pendingScene = null;
				Load (name);
			}
		}

		/// <summary>
		/// Calls the method of that name, public or not, on each behaviour of the object.
		/// </summary>
		public static void Message (GameObject o, string method, object argument) {
			foreach (MonoBehaviour b in o.GetComponents<MonoBehaviour> ()) {
				Send (b, method, argument);
			}
		}

		// Whether each object is still active is read as the walk reaches it.
		static IEnumerable<MonoBehaviour> Active () {
			return objects.ToList ().Where (o => o.activeSelf).SelectMany (o => o.GetComponents<MonoBehaviour> ());
		}

		static void Send (MonoBehaviour b, string method, params object[] arguments) {
			MethodInfo m = b.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) {
				Safely (() => m.Invoke (b, m.GetParameters ().Length == 0 ? null : arguments));
			}
		}

		// As in Unity, a script's exception is written out and the frame goes on.
		static void Safely (Action action) {
			try {
				action ();
			} catch (TargetInvocationException e) {
				Console.WriteLine (e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
			}
		}
	}
}
