// Stand-in for the Unity engine (UnityEngine): its objects, components and the player loop that runs
// their frames. No rendering and no physics: only what the game's scripts call and what a host needs to
// lay out a scene in code and run it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		internal virtual bool alive => !destroyed;

		// Removes the object when the frame ends.
		public static void Destroy(Object obj) {
			PlayerLoop.doomed.Add(obj);
		}

		public static T[] FindObjectsOfType<T>() where T : Object {
			return PlayerLoop.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
		}

		// A missing or destroyed object tests false, as in if(!target).
		public static implicit operator bool(Object obj) => (object)obj != null && obj.alive;
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			PlayerLoop.scene.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		// Awake waits until the object is active, so a host can set a script's fields before it runs.
		public void SetActive(bool value) {
			activeSelf = value;
			components.ForEach(Awaken);
		}

		void Awaken(Component component) {
			if (activeInHierarchy && !component.awake) {
				component.awake = true;
				PlayerLoop.Call(component, "Awake");
			}
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		// Adds the types named by [RequireComponent] first, then calls Awake at once on an active object.
		public Component AddComponent(Type type) {
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true)) {
				if (GetComponent(required.type) == null) {
					AddComponent(required.type);
				}
			}
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			Awaken(component);
			return component;
		}

		// Finds active objects only.
		public static GameObject Find(string name) => Active().FirstOrDefault(g => g.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		public static GameObject[] FindGameObjectsWithTag(string tag) => Active().Where(g => g.tag == tag).ToArray();
		static IEnumerable<GameObject> Active() => PlayerLoop.scene.Where(g => g.activeInHierarchy);
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		internal bool awake;
		internal override bool alive => gameObject.alive;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {
		internal bool started;

		// Calls the method after that many seconds of game time.
		public void Invoke(string methodName, float time) {
			PlayerLoop.invokes.Add((this, methodName, Time.time + time));
		}

		public static void print(object message) {
			Console.WriteLine(message);
		}
	}

	// Positions and rotations are kept in world space; a parent only makes the object its child.
	public class Transform : Component {
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Vector3 eulerAngles => rotation.eulerAngles;
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 up => rotation * Vector3.up;
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();

		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		// A direct child by name, or null.
		public Transform FindChild(string name) => children.FirstOrDefault(c => c.gameObject.name == name);

		public void LookAt(Transform target) {
			rotation = Quaternion.LookRotation(target.position - position);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}

	// Stand-in only: the host's side of Unity's player loop.
	public static class PlayerLoop {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static readonly List<(MonoBehaviour behaviour, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();

		// Lays out a level's scene in code whenever that level loads, as Unity reads it from the scene file.
		public static Action<string> onLevelLoad;

		// Starts afresh on a level: game time from 0 and no keys held.
		public static void Begin(string level) {
			Time.frameCount = 0;
			Input.SetKeys();
			Input.EndFrame();
			Load(level);
		}

		static void Load(string level) {
			scene.ForEach(g => g.destroyed = true);
			scene.Clear();
			doomed.Clear();
			invokes.Clear();
			Application.pending = null;
			Application.loadedLevelName = level;
			onLevelLoad?.Invoke(level);
		}

		// One frame: Start for new behaviours, what the physics reports, Update, due Invokes, LateUpdate,
		// OnGUI and OnDrawGizmos, for active objects only. Then destroyed objects go, and a level loaded
		// during the frame takes effect.
		public static void RunFrame(Action physics = null) {
			Time.frameCount++;
			GUI.labels.Clear();
			Gizmos.cubes.Clear();
			AudioSource.played.Clear();
			foreach (var behaviour in Behaviours().Where(b => !b.started)) {
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			physics?.Invoke();
			Pass("Update");
			foreach (var due in invokes.Where(i => i.due <= Time.time).ToList()) {
				invokes.Remove(due);
				if (due.behaviour) {
					Call(due.behaviour, due.method);
				}
			}
			Pass("LateUpdate");
			Pass("OnGUI");
			Pass("OnDrawGizmos");
			doomed.ForEach(o => { o.destroyed = true; scene.Remove(o as GameObject); });
			doomed.Clear();
			Input.EndFrame();
			if (Application.pending != null) {
				Load(Application.pending);
			}
		}

		static MonoBehaviour[] Behaviours() => Object.FindObjectsOfType<MonoBehaviour>();

		static void Pass(string method) {
			foreach (var behaviour in Behaviours()) {
				Call(behaviour, method);
			}
		}

		// Lifecycle methods are found by name, private or public, as Unity finds them.
		internal static void Call(Component component, string method) {
			component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
				?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
