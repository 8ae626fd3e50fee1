// Stand-in for Unity's UI, scene management and ads packages (not Unity's code): the members that
// the game's scripts call.
namespace UnityEngine.UI {
	public class Image : Component {
		public Sprite sprite;
		float fill = 1;

		/// <summary>
		/// Clamped to 0..1.
		/// </summary>
		public float fillAmount {
			get { return fill; }
			set { fill = value < 0 ? 0 : value > 1 ? 1 : value; }
		}
	}

	public class Text : Component {
		public string text = "";
	}

	public class Button : Component {
		public bool interactable = true;

		/// <summary>
		/// The Image on the button's own object.
		/// </summary>
		public Image image => GetComponent<Image> ();
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene (string sceneName) {
			Application.LoadLevel (sceneName);
		}
	}
}

namespace UnityEngine.Advertisements {
	// Nothing in the game calls the ads package; CameraChange only names its namespace.
	public static class Advertisement {
	}
}
