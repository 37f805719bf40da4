// Stand-in for the Unity engine (UnityEngine), which can't run here: objects, components,
// transforms, messages, coroutines and a frame loop, with only the members that the game and the
// host's part use. No scenes, rendering, physics or sound: Host does the host program's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float f) { return new Vector3 (a.x * f, a.y * f, a.z * f); }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
	}

	/// <summary>Holds its Euler angles as given, so a turn of -1080 stays -1080.</summary>
	public struct Quaternion {
		public Vector3 eulerAngles;
		public static Quaternion Euler (float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3 (x, y, z) }; }
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public enum ScreenOrientation { LandscapeLeft }

	public static class Screen {
		public static bool fullScreen;
		public static ScreenOrientation orientation;
	}

	public static class Time {
		internal static double now;
		public static float time { get { return (float)now; } }
		public static float deltaTime { get { return Host.step; } }
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();
		public static int Range (int min, int max) { return random.Next (min, max); }
		internal static float Range (float min, float max) { return min + (float)random.NextDouble () * (max - min); }
	}

	public class Object {
		public string name;
		internal bool destroyed;

		/// <summary>Removes a component, or an object with its components, at once.</summary>
		public static void Destroy (Object o) {
			if (o is Component c) {
				c.destroyed = true;
				c.gameObject.components.Remove (c);
			} else if (o is GameObject g) {
				GameObject.all.Remove (g);
				foreach (Component each in g.components)
					each.destroyed = true;
			}
		}
	}

	public class GameObject : Object {
		internal static readonly List<GameObject> all = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		public readonly Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform ();
			Attach (transform);
			all.Add (this);
		}

		internal static GameObject Lookup (string name) { return all.FirstOrDefault (g => g.name == name); }

		/// <summary>The live object of that name; a blank one is made on first use of a name.</summary>
		public static GameObject Find (string name) { return Lookup (name) ?? new GameObject (name); }

		Component Attach (Component c) {
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T AddComponent<T> () where T : Component, new () { return (T)Attach (new T ()); }
		public Component AddComponent (Type type) { return Attach ((Component)Activator.CreateInstance (type)); }

		/// <summary>The attached T; a blank one is attached if there is none, as the scene would hold it.</summary>
		public T GetComponent<T> () where T : Component, new () { return components.OfType<T> ().FirstOrDefault () ?? AddComponent<T> (); }
		public T[] GetComponents<T> () { return components.OfType<T> ().ToArray (); }

		public void SendMessage (string method) { Send (method, new object[0]); }
		public void SendMessage (string method, object value) { Send (method, new[] { value }); }

		/// <summary>Calls the method on every script of this object, whatever its access; an IEnumerator runs as a coroutine.</summary>
		void Send (string method, object[] args) {
			int received = 0;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().ToArray ()) {
				MethodInfo m = Host.Method (script.GetType (), method, args.Length);
				if (m == null)
					continue;
				received++;
				if (m.Invoke (script, args) is IEnumerator routine)
					script.StartCoroutine (routine);
			}
			if (received == 0)
				throw new MissingMethodException ("SendMessage " + method + " has no receiver on " + name);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : Component, new () { return gameObject.GetComponent<T> (); }
	}

	public class Transform : Component {
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Quaternion localRotation;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}
		public Vector3 eulerAngles { get { return localRotation.eulerAngles; } }
		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent {
			get { return parentTransform; }
			set { Vector3 world = position; parentTransform = value; position = world; }
		}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void Invoke (string method, float delay) { StartCoroutine (Later (method, delay)); }

		IEnumerator Later (string method, float delay) {
			yield return new WaitForSeconds (delay);
			Host.Method (GetType (), method, 0).Invoke (this, null);
		}

		/// <summary>Runs to the first yield at once, then on in the frames.</summary>
		public void StartCoroutine (IEnumerator routine) { Host.Step (new Host.Routine { owner = this, steps = routine }); }
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class ParticleSystem : Component {
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class BoxCollider : Component {
		public bool enabled = true;
		public Vector3 size;
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }

		/// <summary>The load happens at the end of the frame.</summary>
		public static void LoadLevel (string name) { Host.pending = name; }
	}

	/// <summary>
	/// The host program's part: which controller and buttons each scene holds, loading, the frame
	/// loop and taps.
	/// </summary>
	public static class Host {
		/// <summary>The length of one frame in seconds.</summary>
		public static float step = 0.02f;
		internal static string pending;
		/// <summary>Called at the end of each load, before the scene's Start: the scene file's start values.</summary>
		public static Action<string> loaded;
		static readonly Dictionary<string, (Type controller, string[] buttons)> scenes = new Dictionary<string, (Type, string[])> ();
		static readonly List<Routine> routines = new List<Routine> ();

		internal class Routine {
			internal MonoBehaviour owner;
			internal IEnumerator steps;
			internal double at;
		}

		internal static MethodInfo Method (Type type, string name, int parameters) {
			for (; type != null && type != typeof (MonoBehaviour); type = type.BaseType) {
				MethodInfo m = type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault (each => each.Name == name && each.GetParameters ().Length == parameters);
				if (m != null)
					return m;
			}
			return null;
		}

		internal static void Step (Routine r) {
			if (r.owner.destroyed || !r.steps.MoveNext ()) {
				routines.Remove (r);
				return;
			}
			r.at = Time.now + ((r.steps.Current as WaitForSeconds)?.seconds ?? 0);
			if (!routines.Contains (r))
				routines.Add (r);
		}

		/// <summary>
		/// A scene holds its controller on a root object named like the scene. A button is "name"
		/// (sends "name"), "name=message" or "name=message(number)", sent to the controller.
		/// </summary>
		public static void Register (string scene, Type controller, params string[] buttons) { scenes[scene] = (controller, buttons); }

		static void Load (string scene) {
			foreach (GameObject g in GameObject.all.ToArray ())
				Object.Destroy (g);
			GameObject root = new GameObject (scene);
			root.AddComponent (scenes[scene].controller);
			foreach (string button in scenes[scene].buttons) {
				string[] parts = button.Split ('=', '(', ')');
				tk2dButton b = GameObject.Find (parts[0]).GetComponent<tk2dButton> ();
				b.targetObject = root;
				b.messageName = parts.Length > 1 ? parts[1] : parts[0];
				b.messageArgument = parts.Length > 2 ? (object)int.Parse (parts[2]) : null;
			}
			Application.loadedLevelName = scene;
			loaded?.Invoke (scene);
			Console.WriteLine ("loaded " + scene);
		}

		static MonoBehaviour[] Scripts () {
			return GameObject.all.SelectMany (g => g.components).OfType<MonoBehaviour> ().Where (s => s.enabled).ToArray ();
		}

		static void Call (MonoBehaviour script, string name) {
			if (!script.destroyed && Method (script.GetType (), name, 0)?.Invoke (script, null) is IEnumerator routine)
				script.StartCoroutine (routine);
		}

		/// <summary>Start for new scripts, which comes before a frame's taps and updates.</summary>
		static void StartScripts () {
			MonoBehaviour[] fresh;
			while ((fresh = Scripts ().Where (s => !s.started).ToArray ()).Length > 0)
				foreach (MonoBehaviour script in fresh) {
					script.started = true;
					Call (script, "Start");
				}
		}

		/// <summary>One frame: Start for new scripts, Update, coroutines, then a pending load.</summary>
		public static void Frame () {
			Time.now += step;
			StartScripts ();
			foreach (MonoBehaviour script in Scripts ())
				Call (script, "Update");
			foreach (Routine r in routines.ToArray ())
				if (Time.now >= r.at - 1e-6)
					Step (r);
			if (pending != null) {
				string scene = pending;
				pending = null;
				Load (scene);
			}
		}

		public static void Run (float seconds) {
			for (int i = (int)Math.Round (seconds / step); i > 0; i--)
				Frame ();
		}

		/// <summary>Sends OnMouseDown to the object's enabled scripts; false if none answers.</summary>
		public static bool Tap (string name) {
			StartScripts ();
			GameObject g = GameObject.Lookup (name);
			if (g == null)
				return false;
			MonoBehaviour[] answering = g.components.OfType<MonoBehaviour> ().Where (s => s.enabled && Method (s.GetType (), "OnMouseDown", 0) != null).ToArray ();
			foreach (MonoBehaviour script in answering)
				Call (script, "OnMouseDown");
			return answering.Length > 0;
		}
	}
}
