// Stand-in of the Unity engine: only the members that src/, the stubs and the example call. Nothing is
// drawn; the only physics is Physics.Raycast against sphere colliders. Engine.Frame plays one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		/// <summary>
		/// Only null converts to false here; Unity also treats a destroyed object as false.
		/// </summary>
		public static implicit operator bool (Object o) => o != null;
		public override string ToString () => name;
	}

	public class GameObject : Object {
		public static List<GameObject> all = new();
		internal List<Component> components = new();
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		public GameObject (string name) { this.name = name; transform = AddComponent<Transform>(); all.Add(this); }
		public GameObject gameObject => this;
		public bool activeInHierarchy => activeSelf && (!transform.parent || transform.parent.gameObject.activeInHierarchy);
		public void SetActive (bool value) { activeSelf = value; }
		public T AddComponent<T> () where T : Component, new() { T c = new T { gameObject = this }; components.Add(c); return c; }
		public Component GetComponent (Type type) => components.Find(type.IsInstanceOfType);
		public Component GetComponent (string type) => components.Find(c => c.GetType().Name == type);
		public T GetComponent<T> () where T : Component => (T)GetComponent(typeof(T));
		/// <summary>
		/// A message with no receiver throws here, where Unity by default logs an error; any
		/// component with the method receives it, not only MonoBehaviours.
		/// </summary>
		public void SendMessage (string method, object value = null) {
			bool received = false;
			foreach (Component c in components.ToList()) received |= c.Call(method, value);
			if (!received) throw new Exception("SendMessage " + method + " has no receiver!");
		}
		public static GameObject Find (string name) => all.Find(o => o.name == name && o.activeInHierarchy);
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T>();
		public T GetComponentInParent<T> () where T : Component => GetComponent<T>() ?? transform.parent?.GetComponentInParent<T>();
		public void SendMessage (string method) { gameObject.SendMessage(method); }
		internal bool Call (string method, object value = null) {
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			return m != null;
		}
	}

	public class Transform : Component {
		Vector3 local;
		public Vector3 localEulerAngles;
		public Transform parent;
		/// <summary>
		/// Only the parent's position is added; Unity also applies the parents' rotation and scale.
		/// </summary>
		public Vector3 position { get => parent ? parent.position + local : local; set => local = parent ? value - parent.position : value; }
		IEnumerable<Transform> children => GameObject.all.Select(o => o.transform).Where(t => t.parent == this);
		public Transform GetChild (int index) => children.ElementAt(index);
		public IEnumerator GetEnumerator () => children.GetEnumerator();
		public Vector3 TransformDirection (Vector3 d) {
			// Only this transform's x and y angles are applied, while Unity uses the full world
			// rotation.
			float a = localEulerAngles.x * MathF.PI / 180, b = localEulerAngles.y * MathF.PI / 180;
			float y = d.y * MathF.Cos(a) - d.z * MathF.Sin(a), z = d.y * MathF.Sin(a) + d.z * MathF.Cos(a);
			return new Vector3(d.x * MathF.Cos(b) + z * MathF.Sin(b), y, z * MathF.Cos(b) - d.x * MathF.Sin(b));
		}
		public void LookAt (Transform target) {
			Vector3 d = target.position - position;
			localEulerAngles = new Vector3(MathF.Atan2(-d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)), MathF.Atan2(d.x, d.z), 0) * (180 / MathF.PI);
		}
	}

	public class Behaviour : Component { public bool enabled = true; }
	public class Collider : Behaviour {}
	public class SphereCollider : Collider { public float radius = 0.5f; }
	public class Renderer : Behaviour {}
	public class Rigidbody : Component { public bool isKinematic; }
	public class Collision { public GameObject gameObject; public Transform transform => gameObject.transform; }
	public class WaitForSeconds { public float seconds; public WaitForSeconds (float seconds) { this.seconds = seconds; } }
	public struct RaycastHit { public Transform transform; }
	public struct Color { public static Color red; }
	public enum KeyCode { Escape }

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;
		public void StartCoroutine (IEnumerator routine) { Engine.Step(routine); }
	}

	public static class Engine {
		static List<(float at, IEnumerator routine)> waiting = new();
		public static void Reset () { GameObject.all.Clear(); waiting.Clear(); Application.loadedLevelName = null; Application.hasQuit = false; }
		internal static void Step (IEnumerator routine) {
			if (routine.MoveNext()) waiting.Add((Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), routine));
		}
		public static void Frame () {
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour m in Active<MonoBehaviour>()) if (!m.awoken) { m.awoken = true; m.Call("Awake"); }
			// Start runs here even on a disabled behaviour, which Unity skips until it is enabled.
			foreach (MonoBehaviour m in Active<MonoBehaviour>()) if (!m.started) { m.started = true; m.Call("Start"); }
			foreach (MonoBehaviour m in Active<MonoBehaviour>()) if (m.enabled) m.Call("Update");
			// Waiting coroutines resume even after their object is deactivated; Unity stops them
			// then.
			foreach (var w in waiting.ToList()) if (w.at <= Time.time) { waiting.Remove(w); Step(w.routine); }
			Input.released.Clear();
		}
		internal static IEnumerable<T> Active<T> () => GameObject.all.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>());
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward => new Vector3(0, 0, 1);
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator * (Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
		public override string ToString () => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public static class Physics {
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit, float distance) {
			hit = new RaycastHit();
			foreach (SphereCollider s in Engine.Active<SphereCollider>().Where(s => s.enabled)) {
				Vector3 c = s.transform.position - origin;
				float t = c.x * direction.x + c.y * direction.y + c.z * direction.z, near = t - MathF.Sqrt(s.radius * s.radius - c.magnitude * c.magnitude + t * t);
				if (near >= 0 && near <= distance) { distance = near; hit.transform = s.transform; }
			}
			return hit.transform;
		}
	}

	public static class Input {
		public static List<KeyCode> released = new();
		public static bool GetKeyUp (KeyCode key) => released.Contains(key);
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
		public static void DrawRay (Vector3 start, Vector3 dir, Color color) {}
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> values = new();
		public static int GetInt (string key) => values.GetValueOrDefault(key);
		public static void SetInt (string key, int value) { values[key] = value; }
	}

	public static class Application {
		public static string loadedLevelName;
		public static bool hasQuit;
		/// <summary>
		/// Only records the name; Unity would replace the scene's objects.
		/// </summary>
		public static void LoadLevel (string name) { loadedLevelName = name; Debug.Log("Loaded scene " + name); }
		public static void Quit () { hasQuit = true; }
	}

	/// <summary>
	/// Each frame advances a fixed 0.1 seconds, unlike Unity's measured frame time.
	/// </summary>
	public static class Time { public static float time, deltaTime = 0.1f; }
}
