// Stand-in for the Unity engine (not Unity's code): the scene objects and components that the
// game's scripts use, with only the members they call. Engine.cs runs them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;

		// As in Unity, a missing object tests false.
		public static implicit operator bool (Object o) {
			return !ReferenceEquals (o, null);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		readonly List<Component> components = new List<Component> ();

		public bool activeSelf { get; private set; } = true;

		/// <summary>
		/// The object joins the scene being built; its behaviours wake when the build ends.
		/// </summary>
		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}

		public IEnumerable<Component> Components => components;

		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public void SetActive (bool value) {
			activeSelf = value;
			if (value) {
				Engine.Wake (this);
			}
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () {
			return components.OfType<T> ().ToArray ();
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.objects.FirstOrDefault (o => o.activeSelf && o.tag == tag);
		}

		public static GameObject FindWithTag (string tag) {
			return FindGameObjectWithTag (tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {
		internal bool awake;
		internal bool started;

		public void Invoke (string methodName, float time) {
			Engine.Schedule (this, methodName, time);
		}

		public static void print (object message) {
			Debug.Log (message);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;

		public void LookAt (Transform target) {
			LookAt (target.position);
		}

		/// <summary>
		/// Turns to face the point: yaw about y from +z toward +x, pitch positive downward.
		/// </summary>
		public void LookAt (Vector3 point) {
			Vector3 d = point - position;
			eulerAngles = new Vector3 (Degrees (-Math.Atan2 (d.y, Math.Sqrt (d.x * d.x + d.z * d.z))), Degrees (Math.Atan2 (d.x, d.z)), 0);
		}

		static float Degrees (double radians) {
			return (float)((radians * 180 / Math.PI + 360) % 360);
		}
	}

	public class Collider : Component {
	}

	public class Collision {
	}

	public class Rigidbody : Component {
		public bool isKinematic;
	}

	public class AudioSource : Component {
		public bool mute;
	}

	public class Sprite : Object {
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute {
	}
}
