// The console host that plays the engine's part: it builds each scene's objects in code, loads
// MainMenu or the scene named as its argument, and reads one command a line (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

public static class Program {
	/// <summary>
	/// One sixtieth of a second per frame; Engine.Frame multiplies it by Time.timeScale, so at
	/// timeScale 0 frames still run but game time stands still.
	/// </summary>
	const float Step = 1 / 60f;
	/// <summary>
	/// Start runs on every load, and each Engine.Register call appends to the list whose order
	/// gives scene indices, so registering happens only once.
	/// </summary>
	static bool registered;

	public static void Main (string[] args) {
		// Lets Show's culture-dependent formatting, such as the yaw and timeScale, write a dot for
		// decimals on any machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Start (args.Length > 0 ? args[0] : "MainMenu");
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			Run (line);
		}
	}

	public static void Start (string scene) {
		if (!registered) {
			registered = true;
			// Registration order sets the indices that Application.loadedLevel and LoadLevel(int)
			// use: MainMenu is 0, practice is 5, and level1 to level16 are 6 to 21.
			Engine.Register ("MainMenu", MainMenu);
			Engine.Register ("Store", Store);
			Engine.Register ("ModeSelection", ModeSelection);
			Engine.Register ("levelSelectionCareer", LevelChoice<levelSelection>);
			Engine.Register ("levelSelectionTimeTrial", LevelChoice<levelSelectionTimeTrial>);
			Engine.Register ("practice", Practice);
			// timed is declared inside the loop, so each lambda keeps its own value: levels 9 to
			// 16 get a Timer, and levels 1 to 8 get none.
			for (int i = 1; i <= 16; i++) {
				bool timed = i >= 9;
				Engine.Register ("level" + i, () => Level (timed, true));
			}
		}
		Engine.Load (scene);
	}

	/// <summary>
	/// Runs one command; each but wait and show takes one frame.
	/// </summary>
	public static void Run (string line) {
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		} else if (words[0] == "click" && (words.Length == 2 || words.Length == 3)) {
			Click (words[1], words.Length == 3 ? words[2] : null);
		} else if (words[0] == "key" && words.Length == 2 && Enum.TryParse (words[1], out KeyCode key)) {
			Engine.pressed = key;
			Engine.Frame (Step);
		} else if (words[0] == "wait" && words.Length == 2 && float.TryParse (words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) {
			// Seconds become a rounded count of frames: wait 0.1 runs 6 frames and wait 2.4 runs
			// 144, and a quit ends the wait early.
			for (int i = 0; i < Math.Round (seconds / Step) && !Engine.quit; i++) {
				Engine.Frame (Step);
			}
		} else if ((words[0] == "enter" || words[0] == "leave") && words.Length == 3) {
			// The receiving object must exist and be active, while the other only has to exist; if
			// either check fails, a reason is printed and no frame runs.
			GameObject o = Active (words[1]), other = Find (words[2]);
			if (o != null && other != null) {
				// Each behaviour on o that has the method gets the other object's first Collider,
				// or null if it has none, between Start and Update.
				Engine.Frame (Step, () => Engine.Message (o, words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", other.GetComponent<Collider> ()));
			}
		} else if (words[0] == "hit" && words.Length == 2) {
			GameObject o = Active (words[1]);
			if (o != null) {
				Engine.Frame (Step, () => Engine.Message (o, "OnCollisionEnter", new Collision ()));
			}
		} else if (words[0] == "show" && words.Length == 1) {
			Show ();
		} else {
			// Malformed commands land here too, such as a key that KeyCode lacks or a wait without
			// a number.
			Console.WriteLine ("Unknown command: " + line);
		}
	}

	/// <summary>
	/// The object of that name in the loaded scene, active or not.
	/// </summary>
	public static GameObject Find (string name) {
		// Engine.objects holds just the loaded scene in creation order, so a repeated name gives
		// the first one built.
		GameObject o = Engine.objects.FirstOrDefault (g => g.name == name);
		if (o == null) {
			Console.WriteLine ("No object " + name + " in " + Engine.sceneName);
		}
		return o;
	}

	static GameObject Active (string name) {
		GameObject o = Find (name);
		if (o != null && !o.activeSelf) {
			Console.WriteLine (name + " is inactive");
			return null;
		}
		return o;
	}

	static void Click (string target, string argument) {
		// A target reads TypeName.Method, as in modesManager.Next; the type's short name is
		// matched against every MonoBehaviour in the scene.
		string[] parts = target.Split ('.');
		MonoBehaviour component = Engine.objects.SelectMany (o => o.GetComponents<MonoBehaviour> ()).FirstOrDefault (c => c.GetType ().Name == parts[0]);
		// With an argument, only a public instance method taking one string fits, and without one,
		// only a parameterless one; a target without exactly one dot leaves method null.
		Type[] parameters = argument == null ? Type.EmptyTypes : new[] { typeof (string) };
		MethodInfo method = parts.Length == 2 ? component?.GetType ().GetMethod (parts[1], BindingFlags.Public | BindingFlags.Instance, parameters) : null;
		if (method == null) {
			Console.WriteLine ("No button calls " + target + (argument == null ? "" : " with an argument") + " in " + Engine.sceneName);
			return;
		}
		// The call is the frame's input. Neither a Button's interactable flag nor an inactive
		// object stops it, and any exception it throws is printed while the frame goes on.
		Engine.Frame (Step, () => method.Invoke (component, argument == null ? null : new object[] { argument }));
	}

	static void Show () {
		Console.WriteLine ("Scene " + Engine.sceneName);
		foreach (GameObject o in Engine.objects) {
			// For example: LoadingBar (inactive) at (0, 0, 0) yaw 0, sprite none fill 0; objects
			// tagged Untagged show no tag.
			string line = o.name + (o.tag == "Untagged" ? "" : " [" + o.tag + "]") + (o.activeSelf ? "" : " (inactive)")
				+ " at " + o.transform.position + " yaw " + o.transform.eulerAngles.y.ToString ("0.#");
			foreach (Component c in o.Components) {
				line += c switch {
					Text t => ", text \"" + t.text + "\"",
					Image i => ", sprite " + (i.sprite ? i.sprite.name : "none") + " fill " + i.fillAmount.ToString ("0.##"),
					Button b => ", interactable " + b.interactable,
					Rigidbody r => ", isKinematic " + r.isKinematic,
					AudioSource a => ", mute " + a.mute,
					_ => "",
				};
			}
			Console.WriteLine (line);
		}
		// These are statics, untouched by scene loads; PlayerPrefs keys print in sorted order
		// because they sit in a SortedDictionary.
		Console.WriteLine ("timeScale " + Time.timeScale + ", volume " + AudioListener.volume + ", useAccelerometerForSteering "
			+ RCC_Settings.instance.useAccelerometerForSteering + ", useSteeringWheelForSteering " + RCC_Settings.instance.useSteeringWheelForSteering);
		Console.WriteLine ("PlayerPrefs " + string.Join (", ", PlayerPrefs.stored.Select (p => p.Key + "=" + p.Value)));
	}

	/// <summary>
	/// Constructing the GameObject adds it to the scene being built; an object made inactive here
	/// is not woken when the build ends, only by a later SetActive(true).
	/// </summary>
	static GameObject Obj (string name, bool active = true, string tag = "Untagged") {
		GameObject o = new GameObject (name) { tag = tag };
		if (!active) {
			o.SetActive (false);
		}
		return o;
	}

	static T Add<T> (string name, bool active = true, string tag = "Untagged") where T : Component, new() {
		return Obj (name, active, tag).AddComponent<T> ();
	}

	/// <summary>
	/// The Image shares the button's object so that Button.image, which looks only there, finds it.
	/// </summary>
	static Button Btn (string name) {
		GameObject o = Obj (name);
		o.AddComponent<Image> ();
		return o.AddComponent<Button> ();
	}

	static Sprite Blank (string name) {
		return new Sprite { name = name };
	}

	static void MainMenu () {
		menuManager menu = Add<menuManager> ("Menu");
		menu.closeDialog = Obj ("CloseDialog", false);
		menu.settingDialog = Obj ("SettingDialog", false);
		menu.TiltSelected = Obj ("TiltSelected", false);
		menu.ButtonSelected = Obj ("ButtonSelected", false);
		menu.SteeringSelected = Obj ("SteeringSelected", false);
		audio sound = Add<audio> ("Audio");
		sound.soundButton = Btn ("SoundButton");
		sound.musicButton = Btn ("MusicButton");
		sound.SoundOn = Blank ("SoundOn");
		sound.SoundOff = Blank ("SoundOff");
		sound.MusicOn = Blank ("MusicOn");
		sound.MusicOff = Blank ("MusicOff");
		sound.MusicAudio = Add<AudioSource> ("Music");
		sound.SoundAudio = Add<AudioSource> ("Sound");
		sound.SoundAudio.gameObject.AddComponent<SoundsController> ();
	}

	static void Store () {
		StoreManager store = Add<StoreManager> ("Store");
		store.Cars = Enumerable.Range (1, 5).Select (i => Obj ("Car" + i, i == 1)).ToList ();
		store.BuyBtn = Obj ("BuyBtn", false);
		store.priceTag = Obj ("PriceTag", false);
		store.priceTxt = Add<Text> ("Price");
		store.priceTxt.text = "$0";
		store.currentCash = Add<Text> ("Cash");
		store.notificationPanel = Obj ("NotificationPanel", false);
	}

	static void ModeSelection () {
		modesManager modes = Add<modesManager> ("Modes");
		modes.practiceSelected = Obj ("PracticeSelected", false);
		modes.CareerSelected = Obj ("CareerSelected", false);
		modes.TimeTrialSelected = Obj ("TimeTrialSelected", false);
		modes.next = Btn ("Next");
		// Next starts disabled; a test clicks it before any mode is chosen and expects the scene
		// to stay.
		modes.next.interactable = false;
	}

	// The career and time-trial pickers have the same fields.
	static void LevelChoice<T> () where T : MonoBehaviour, new() {
		T levels = Add<T> ("Levels");
		for (int i = 1; i <= 8; i++) {
			// Reflection lets one builder serve both picker types; each name must be a public
			// field of T, the only kind GetField finds without flags.
			Set (levels, "level" + i, Btn ("Level" + i));
		}
		Set (levels, "selected", Blank ("selected"));
		Set (levels, "UnSelected", Blank ("UnSelected"));
		Set (levels, "lockedButton", Obj ("LockedButton", false));
		Set (levels, "NextButton", Obj ("NextButton", false));
		Set (levels, "LoadingDialogue", Add<Image> ("LoadingDialogue", false));
	}

	static void Set (object component, string field, object value) {
		component.GetType ().GetField (field).SetValue (component, value);
	}

	static void Level (bool hadTimer, bool markers) {
		// Serves the sixteen levels with markers and the practice scene without them; other
		// behaviours get the GameManager object, which carries GamePlayManager and CameraChange,
		// as their manager.
		GameObject manager = Obj ("GameManager");
		GamePlayManager play = manager.AddComponent<GamePlayManager> ();
		play.hadTimer = hadTimer;
		CameraChange cameras = manager.AddComponent<CameraChange> ();
		play.mainCanvas = Obj ("MainCanvas");
		play.SmoothCamera = cameras.SmoothCamera = Obj ("SmoothCamera");
		play.SmoothCamera.AddComponent<SmoothFollow2> ();
		play.WheelCamera = Obj ("WheelCamera", true, "WheelCamera");
		play.InnerCamera = Obj ("InnerCamera", true, "InnerCamera");
		// The main camera starts inactive here; a level test expects its yaw to become atan2(20,
		// 45) degrees, the bearing to the Truck at (20, 0, 30) across dx 20 and dz 45.
		play.mainCamera = Obj ("MainCamera", false);
		play.mainCamera.transform.position = new Vector3 (0, 10, -15);
		play.mainCamera.AddComponent<SlowmotionCamera> ();
		play.mainCamera.AddComponent<LookAtTruck> ();
		play.pauseDialog = Obj ("PauseDialog", false);
		play.levelCompletePanel = Obj ("LevelCompletePanel", false);
		play.levelFailedPanel = Obj ("LevelFailedPanel", false);
		GameObject car = Obj ("Car", true, "Player");
		car.AddComponent<Rigidbody> ().isKinematic = true;
		car.AddComponent<turnOfKinemetic> ();
		car.AddComponent<CcarCollision> ().GP_Manager = manager;
		// Only Body carries the Body tag; tests name Body or Wheel as the other object of enter
		// and leave.
		Add<Collider> ("Body", true, "Body");
		Add<Collider> ("Wheel");
		Obj ("Truck", true, "Truck").transform.position = new Vector3 (20, 0, 30);
		if (markers) {
			Image bar = Add<Image> ("LoadingBar", false);
			// Image starts with a fill of 1, so the bar shared by all four markers is set to empty
			// here.
			bar.fillAmount = 0;
			bar.gameObject.AddComponent<loadingBar> ().G_Manager = manager;
			for (int i = 1; i <= 4; i++) {
				Add<parkingColliders> ("Marker" + i).loadingImage = bar.gameObject;
			}
		}
		if (hadTimer) {
			Timer timer = Add<Timer> ("Timer", true, "Time");
			timer.gameTime = 60;
			timer.mins = Add<Text> ("Mins");
			timer.secs = Add<Text> ("Secs");
			timer.MilliSecs = Add<Text> ("MilliSecs");
			timer.gameManager = manager;
		}
	}

	static void Practice () {
		// A level without markers or Timer, plus two points whose bars each name the current point
		// and the other point as next.
		Level (false, false);
		GameObject point1 = Obj ("Point1");
		Image bar1 = Add<Image> ("Bar1", false);
		GameObject point2 = Obj ("Point2", false);
		Image bar2 = Add<Image> ("Bar2", false);
		point1.AddComponent<PracticeparkingColliders> ().loadingImage = bar1.gameObject;
		point2.AddComponent<PracticeparkingColliders> ().loadingImage = bar2.gameObject;
		PracticeBar (bar1, point1, point2);
		PracticeBar (bar2, point2, point1);
	}

	static void PracticeBar (Image bar, GameObject current, GameObject next) {
		bar.fillAmount = 0;
		loadingBarPractice practice = bar.gameObject.AddComponent<loadingBarPractice> ();
		practice.CurrentPoint = current;
		practice.NextPoint = next;
	}
}
