using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Drives the host's scenes as a player does, each test from empty PlayerPrefs and full-speed time.
/// </summary>
public abstract class GameTest {
	protected readonly StringWriter output = new StringWriter ();

	protected GameTest () {
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		Console.SetOut (output);
	}

	protected static void Load (string scene) {
		Program.Start (scene);
	}

	protected static void Do (params string[] commands) {
		foreach (string command in commands) {
			Program.Run (command);
		}
	}

	protected static GameObject Obj (string name) {
		return Program.Find (name);
	}

	protected static bool Shown (string name) {
		return Obj (name).activeSelf;
	}

	protected static string TextOf (string name) {
		return Obj (name).GetComponent<Text> ().text;
	}

	protected static string SpriteOf (string name) {
		return Obj (name).GetComponent<Image> ().sprite.name;
	}
}
