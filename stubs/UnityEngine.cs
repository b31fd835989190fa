// Stand-in for the Unity engine (UnityEngine and UnityEngine.SceneManagement): a plain, small
// engine with only the members the game's scripts call, plus the host's frame loop (Host.Run)
// that calls Start and Update, resumes coroutines, runs Invoke calls and switches scenes.
// Written from how src/ calls it; nothing here renders, plays sound or simulates physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// A destroyed or missing Object tests false, as in `if (myButton)`.
		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		public static void Destroy(Object o)
		{
			if (!o) return;
			// Destruction takes effect at once in this stub, while Unity waits until the end of
			// the current frame before destroying the object.
			o.destroyed = true;
			var c = o as Component;
			if (c != null) { c.gameObject.components.Remove(c); return; }
			var g = (GameObject)o;
			foreach (Transform child in g.transform.children.ToList()) Destroy(child.gameObject);
			foreach (Component part in g.components) part.destroyed = true;
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
			SceneManager.objects.Remove(g);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			SceneManager.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Only the flag changes in this stub, while Unity also calls OnEnable or OnDisable on the
		/// object's scripts.
		/// </summary>
		public void SetActive(bool value) { active = value; }

		public T GetComponent<T>() where T : class { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component, new()
		{
			foreach (RequireComponent need in typeof(T).GetCustomAttributes<RequireComponent>())
				if (!components.Any(need.type.IsInstanceOfType)) Add((Component)Activator.CreateInstance(need.type));
			return (T)Add(new T());
		}

		/// <summary>
		/// The component copies the object's name only when it is added, so a later rename is not
		/// seen, unlike Unity, where a component's name is always its GameObject's.
		/// </summary>
		Component Add(Component c) { c.gameObject = this; c.name = name; components.Add(c); return c; }

		public static GameObject Find(string name)
		{
			return SceneManager.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		// Calls the method on every script of an active object; an IEnumerator result runs as a coroutine.
		public void SendMessage(string methodName, object value = null)
		{
			if (!this || !activeInHierarchy) return;
			foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToList())
				if (mb) Host.Call(mb, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(string methodName) { Host.Call(this, methodName, null); }
		public void StartCoroutine(IEnumerator routine) { Host.StartRoutine(this, routine); }
		public void Invoke(string methodName, float time) { Host.invokes.Add(Tuple.Create(this, methodName, Host.now + time)); }
		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localEulerAngles;

		public Vector3 position
		{
			// Only parent offsets are added in this stub, while Unity also applies the parents'
			// rotation and scale.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		// The object keeps its world position when it changes parent.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}

		public Transform GetChild(int index) { return children[index]; }
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
		public bool flipX, flipY;
		public int sortingOrder;
	}

	public class Animator : Behaviour { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		/// <summary>
		/// The sound plays until Stop is called in this stub, while Unity's isPlaying turns false
		/// once a clip that does not loop has ended.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Collider : Behaviour { }
	public class BoxCollider : Collider { }

	public class Rigidbody : Component
	{
		public bool useGravity;
	}

	// An orthographic camera 10 units high, looking at its own position over a 1080-pixel-high screen.
	public class Camera : Behaviour
	{
		public float aspect = 16f / 9f;
		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				GameObject g = SceneManager.objects.FirstOrDefault(o => o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera>() != null);
				return g == null ? null : g.GetComponent<Camera>();
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float unit = 2 * orthographicSize / 1080f;
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - 540f * aspect) * unit, c.y + (p.y - 540f) * unit, c.z + p.z);
		}
	}

	public class Sprite : Object { }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public override string ToString() { return string.Format("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Color32
	{
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum KeyCode { Escape }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public static class Random
	{
		static readonly System.Random draw = new System.Random();
		// The maximum is left out.
		public static int Range(int min, int max) { return draw.Next(min, max); }
		internal static float Range(float min, float max) { return min + (float)draw.NextDouble() * (max - min); }
	}

	public static class Time
	{
		/// <summary>
		/// Every frame has the same length in this stub, while Unity measures each frame's real
		/// duration.
		/// </summary>
		public static float deltaTime = 1f / 60f;
		public static float time;
	}

	// The host sets keys, buttons and the pointer; a key or button reads as down or up only in the
	// next frame after the change.
	public static class Input
	{
		static readonly HashSet<object> held = new HashSet<object>(), down = new HashSet<object>(), up = new HashSet<object>();
		public static Vector3 mousePosition;

		public static void SetKey(KeyCode key, bool pressed) { Set(key, pressed); }
		public static void SetMouseButton(int button, bool pressed) { Set(button, pressed); }

		static void Set(object key, bool pressed)
		{
			if (pressed && held.Add(key)) down.Add(key);
			if (!pressed && held.Remove(key)) up.Add(key);
		}

		internal static void EndFrame() { down.Clear(); up.Clear(); }

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return down.Contains(button); }
		public static bool GetMouseButtonUp(int button) { return up.Contains(button); }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only for the run in this stub, while Unity saves PlayerPrefs between runs.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { int v; return ints.TryGetValue(key, out v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Application
	{
		public static void LoadLevel(int index) { SceneManager.LoadScene(index); }
		public static void LoadLevel(string name) { SceneManager.LoadScene(name); }
		// There is no browser here: the address is written to the console.
		public static void OpenURL(string url) { Console.WriteLine("Open URL: " + url); }
	}

	// The host's part: the frame loop.
	public static class Host
	{
		class Routine { public MonoBehaviour owner; public IEnumerator body; public double wake; }
		static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Tuple<MonoBehaviour, string, double>> invokes = new List<Tuple<MonoBehaviour, string, double>>();
		internal static double now;
		const double Slack = 1e-6;

		// Runs frames at Time.deltaTime for the given span of game time (one frame at least).
		public static void Run(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Round(seconds / Time.deltaTime));
			for (int i = 0; i < frames; i++) Frame();
		}

		static void Frame()
		{
			now += Time.deltaTime;
			Time.time = (float)now;
			List<MonoBehaviour> live = Live();
			foreach (MonoBehaviour mb in live)
				if (!mb.started && mb && mb.enabled && mb.gameObject.activeInHierarchy) { mb.started = true; Call(mb, "Start", null); }
			// As in Unity, a script destroyed earlier in this frame still gets this frame's Update.
			foreach (MonoBehaviour mb in live)
				if (mb.started && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "Update", null);
			foreach (Routine r in routines.ToList())
			{
				if (!r.owner || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (now + Slack >= r.wake) Step(r);
			}
			foreach (var call in invokes.ToList())
				if (now + Slack >= call.Item3) { invokes.Remove(call); if (call.Item1) Call(call.Item1, call.Item2, null); }
			Input.EndFrame();
			SceneManager.EndFrame();
		}

		static List<MonoBehaviour> Live() { return SceneManager.objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList(); }

		internal static void Call(MonoBehaviour mb, string methodName, object value)
		{
			MethodInfo m = mb.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// A method that is not found is skipped without a word in this stub, while Unity's
			// SendMessage logs an error by default when no script receives it.
			if (m == null) return;
			object[] args = m.GetParameters().Length == 0 ? null : new[] { value };
			IEnumerator routine = m.Invoke(mb, args) as IEnumerator;
			if (routine != null) StartRoutine(mb, routine);
		}

		// Runs at once up to the first yield, as Unity does.
		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r)
		{
			if (!r.body.MoveNext()) { routines.Remove(r); return; }
			var wait = r.body.Current as WaitForSeconds;
			r.wake = now + (wait == null ? 0 : wait.seconds);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }

	public struct Scene
	{
		public string name;
		public int buildIndex;
	}

	// A load takes effect at the end of the frame: the old scene's objects are destroyed and the new
	// scene starts empty; sceneLoaded lets the host fill it as the scene file would.
	public static class SceneManager
	{
		internal static List<GameObject> objects = new List<GameObject>();
		static Scene active = new Scene { name = "", buildIndex = -1 };
		static Scene? pending;
		public static event Action<Scene, LoadSceneMode> sceneLoaded;

		public static Scene GetActiveScene() { return active; }
		public static void LoadScene(string name) { pending = new Scene { name = name, buildIndex = -1 }; }
		public static void LoadScene(int buildIndex) { pending = new Scene { name = "", buildIndex = buildIndex }; }
		public static void LoadSceneAsync(string name, LoadSceneMode mode) { LoadScene(name); }
		/// <summary>
		/// Nothing is returned in this stub, while Unity returns an AsyncOperation that tracks the
		/// load.
		/// </summary>
		public static void LoadSceneAsync(int buildIndex) { LoadScene(buildIndex); }

		internal static void EndFrame()
		{
			if (pending == null) return;
			foreach (GameObject g in objects.ToList()) Object.Destroy(g);
			active = pending.Value;
			pending = null;
			if (sceneLoaded != null) sceneLoaded(active, LoadSceneMode.Single);
		}
	}
}
