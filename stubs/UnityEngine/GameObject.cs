// A plain stand-in for the Unity engine, which is not rebuilt here: the objects, components and
// time that the scripts in src/, the example and the tests call, with only those members.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class GameObject {
		/// <summary>
		/// The objects of the current scene. Clearing it starts a new scene.
		/// </summary>
		public static List<GameObject> scene = new List<GameObject> ();
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		public bool activeSelf { get; private set; } = true;

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return scene.Find (o => o.activeSelf && o.tag == tag);
		}

		/// <summary>
		/// Calls the method of that name, public or private, on each MonoBehaviour of this object.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour> ().ToList ()) {
				MethodInfo method = behaviour.GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				method?.Invoke (behaviour, method.GetParameters ().Length == 0 ? null : new [] { value });
			}
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		/// <summary>
		/// Turns about the object's own axes, in degrees: z, then x, then y.
		/// </summary>
		public void Rotate (Vector3 eulers) {
			rotation = rotation * Quaternion.Turn (eulers.y, 0f, 1f, 0f) * Quaternion.Turn (eulers.x, 1f, 0f, 0f) * Quaternion.Turn (eulers.z, 0f, 0f, 1f);
		}
	}

	public class Rigidbody : Component {
		public RigidbodyConstraints constraints;
	}

	[System.Flags]
	public enum RigidbodyConstraints {
		None = 0,
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezePositionZ = 8,
		FreezeRotation = 112
	}

	public class Collider : Component {
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) {
			bools [name] = value;
		}

		public bool GetBool (string name) {
			return bools.TryGetValue (name, out bool value) && value;
		}
	}

	public static class Time {
		public static float timeScale = 1f;
		/// <summary>
		/// The length of a frame in real seconds; the engine runs frames of 1/60 s.
		/// </summary>
		public const float unscaledDeltaTime = 1f / 60f;
		public static float deltaTime { get { return unscaledDeltaTime * timeScale; } }
	}
}
