// Stand-in for the game engine's player (UnityEngine 3.x): the frame loop, scene loading, messages,
// time, input, stored preferences and the other static services that the game's scripts call, plus
// the host's calls (Engine) that the real player makes itself. Nothing is rendered or simulated.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	/// <summary>The host's side: register levels and resources, start afresh, run frames, give input
	/// and the physics' part of touching.</summary>
	public static class Engine {
		public const float Step = 0.02f;
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly HashSet<Type> scripts = new HashSet<Type>();
		internal static readonly List<KeyValuePair<string, Action>> levels = new List<KeyValuePair<string, Action>>();
		internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly List<Call> calls = new List<Call>();
		internal static double time;
		internal static string levelToLoad;
		public static bool quit;

		class Call {
			public MonoBehaviour target;
			public string method;
			public double due;
			public float rate;
		}

		/// <summary>Levels are registered in build order: the first is index 0.</summary>
		public static void AddLevel(string name, Action build) {
			levels.Add(new KeyValuePair<string, Action>(name, build));
		}

		/// <summary>A registered GameObject is an asset: out of the scene, with no messages.</summary>
		public static void AddResource(string name, Object asset) {
			if (asset is GameObject go) scene.RemoveAll(go.Tree().Contains);
			resources[name] = asset;
		}

		/// <summary>A new install: no objects, no stored preferences, the scripts' statics reset; then
		/// level 0 loads.</summary>
		public static void Restart() {
			scene.Clear();
			calls.Clear();
			time = 0;
			quit = false;
			Time.timeScale = 1;
			PlayerPrefs.prefs.Clear();
			Input.Reset();
			foreach (Type t in scripts.Where(t => t.Assembly != typeof(Engine).Assembly)) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
					if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
				}
			}
			levelToLoad = levels[0].Key;
			Load();
		}

		public static void Frame() {
			time += Time.deltaTime;
			for (List<MonoBehaviour> woken; (woken = Behaviours(b => !b.awake)).Count > 0; ) {
				foreach (MonoBehaviour b in woken) {
					b.awake = true;
					Send(b, "Awake");
				}
			}
			foreach (MonoBehaviour b in Behaviours(b => !b.started)) {
				b.started = true;
				Send(b, "Start");
			}
			foreach (MonoBehaviour b in Behaviours(b => true)) Send(b, "Update");
			foreach (Call c in calls.ToArray()) {
				if (c.target.destroyed) {
					calls.Remove(c);
				} else if (Time.timeScale != 0 && c.due <= time + 1e-6) {
					if (c.rate > 0) c.due += c.rate; else calls.Remove(c);
					Send(c.target, c.method);
				}
			}
			GUI.drawn.Clear();
			foreach (MonoBehaviour b in Behaviours(b => true)) Send(b, "OnGUI");
			if (levelToLoad != null) Load();
			Input.EndFrame();
		}

		public static void Run(float seconds) {
			for (int i = (int)Math.Round(seconds / Step); i > 0 && !quit; i--) Frame();
		}

		public static void Key(KeyCode key) {
			Input.keys.Add(key);
		}

		public static void MouseDown(float x, float y) {
			Input.mousePosition = new Vector3(x, y, 0);
			Input.down = Input.held = true;
		}

		public static void MouseUp() {
			Input.held = false;
			Input.up = true;
		}

		public static void Touch(Collider a, Collider b) {
			Contact("OnTriggerEnter", a, b);
		}

		public static void KeepTouching(Collider a, Collider b) {
			Contact("OnTriggerStay", a, b);
		}

		public static void Part(Collider a, Collider b) {
			Contact("OnTriggerExit", a, b);
		}

		public static void Pause(bool paused) {
			foreach (MonoBehaviour b in Behaviours(b => true)) Send(b, "OnApplicationPause", paused);
		}

		static void Contact(string message, Collider a, Collider b) {
			foreach (MonoBehaviour m in a.gameObject.components.OfType<MonoBehaviour>().ToArray()) Send(m, message, b);
			foreach (MonoBehaviour m in b.gameObject.components.OfType<MonoBehaviour>().ToArray()) Send(m, message, a);
		}

		internal static IEnumerable<GameObject> Live() {
			return scene.Where(g => g.activeInHierarchy).ToList();
		}

		static List<MonoBehaviour> Behaviours(Func<MonoBehaviour, bool> which) {
			return Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(which).ToList();
		}

		internal static void Invoke(MonoBehaviour target, string method, float delay, float rate) {
			calls.Add(new Call { target = target, method = method, due = time + delay, rate = rate });
		}

		/// <summary>Calls a message (private too) by name; an exception in it is logged and play goes on.</summary>
		internal static void Send(MonoBehaviour b, string message, params object[] args) {
			if (b.destroyed || !b.gameObject.activeInHierarchy) return;
			if (!methods.TryGetValue((b.GetType(), message), out MethodInfo m)) {
				m = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(x => x.Name == message);
				methods[(b.GetType(), message)] = m;
			}
			if (m == null) return;
			try {
				m.Invoke(b, m.GetParameters().Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine(e.InnerException);
			}
		}

		static void Load() {
			foreach (GameObject go in scene.ToArray()) {
				if (go.transform.parent == null && !go.keep) Object.Destroy(go);
			}
			string name = levelToLoad;
			levelToLoad = null;
			Application.loadedLevelName = name;
			levels.First(l => l.Key == name).Value();
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get { return Engine.Step * timeScale; } }
	}

	public enum KeyCode { Escape }

	public static class Input {
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static bool down, held, up;
		public static Vector3 acceleration;
		public static Vector3 mousePosition;

		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return down; }
		public static bool GetMouseButton(int button) { return held; }
		public static bool GetMouseButtonUp(int button) { return up; }

		internal static void EndFrame() {
			keys.Clear();
			down = up = false;
		}

		internal static void Reset() {
			EndFrame();
			held = false;
			acceleration = mousePosition = Vector3.zero;
		}
	}

	public static class PlayerPrefs {
		internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) {
			return prefs.TryGetValue(key, out object v) ? (int)v : defaultValue;
		}

		public static void SetInt(string key, int value) { prefs[key] = value; }

		public static float GetFloat(string key, float defaultValue = 0) {
			return prefs.TryGetValue(key, out object v) ? (float)v : defaultValue;
		}

		public static void SetFloat(string key, float value) { prefs[key] = value; }
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }

		/// <summary>The app's data folder: GAME_DATA_PATH, else ./data; made when read.</summary>
		public static string persistentDataPath {
			get {
				string path = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
				path = string.IsNullOrEmpty(path) ? "data" : path;
				Directory.CreateDirectory(path);
				return path;
			}
		}

		public static void LoadLevel(int index) { Engine.levelToLoad = Engine.levels[index].Key; }
		public static void LoadLevel(string name) { Engine.levelToLoad = name; }
		public static void Quit() { Engine.quit = true; }
	}

	public static class Resources {
		public static Object Load(string path) {
			return Engine.resources.TryGetValue(path, out Object o) ? o : null;
		}
	}

	public static class Screen {
		public static int width { get { return 480; } }
		public static int height { get { return 320; } }
		public static bool autorotateToPortrait;
		public static bool autorotateToPortraitUpsideDown;
	}

	public static class iPhoneSettings {
		public static bool screenCanDarken;
	}

	public static class GUI {
		/// <summary>What was drawn in this frame's OnGUI (nothing is shown).</summary>
		public static readonly List<Texture> drawn = new List<Texture>();

		public static void DrawTexture(Rect position, Texture image) { drawn.Add(image); }

		/// <summary>True on the frame the mouse goes down inside the rect (y counts from the top).</summary>
		public static bool Button(Rect position, string text) {
			return Input.down && position.Contains(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		}
	}

	public static class Physics {
		/// <summary>Hits the nearest non-trigger collider whose plane (through its position, normal its
		/// up) the ray crosses at a positive distance, within half its scale along its own x and z.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit();
			foreach (Collider c in Engine.Live().SelectMany(g => g.components.OfType<Collider>()).Where(c => !c.isTrigger)) {
				Vector3 n = c.transform.up;
				float facing = Vector3.Dot(n, ray.direction);
				float d = facing == 0 ? 0 : Vector3.Dot(n, c.transform.position - ray.origin) / facing;
				Vector3 point = ray.origin + ray.direction * d;
				Vector3 local = Quaternion.Inverse(c.transform.rotation) * (point - c.transform.position);
				bool within = Mathf.Abs(local.x) <= c.transform.localScale.x / 2 && Mathf.Abs(local.z) <= c.transform.localScale.z / 2;
				if (d > 1e-4f && within && (hitInfo.transform == null || d < hitInfo.distance)) {
					hitInfo = new RaycastHit { transform = c.transform, distance = d, point = point };
				}
			}
			return hitInfo.transform != null;
		}
	}
}
