// Stand-in for the game engine's object model (UnityEngine 3.x API): Object, GameObject, Component,
// MonoBehaviour and Transform, with only the members that the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// Takes effect at once in this stub, so the object is gone from Find in the same frame.
		/// Unity delays the destruction until the end of the current frame's update.
		/// </summary>
		public static void Destroy(Object o) {
			if (o is GameObject go) {
				go.transform.parent?.children.Remove(go.transform);
				go.DestroyTree();
			} else if (o is Component c) {
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
		}

		public static void DontDestroyOnLoad(Object o) {
			((o as Component)?.gameObject ?? (GameObject)o).keep = true;
		}

		/// <summary>Copies a GameObject with its children and components into the scene; references to
		/// objects inside the original point at their copies.</summary>
		public static Object Instantiate(Object original) {
			var map = new Dictionary<Object, Object>();
			var copy = ((GameObject)original).Copy(null, map);
			copy.name = original.name + "(Clone)";
			foreach (Component c in map.Values.OfType<Component>()) {
				for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType) {
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object v = f.GetValue(c);
						if (v is Object o && map.TryGetValue(o, out Object to)) {
							f.SetValue(c, to);
						} else if (v is Object[] a) {
							var b = (Object[])a.Clone();
							for (int i = 0; i < b.Length; i++) {
								if (b[i] != null && map.TryGetValue(b[i], out Object e)) b[i] = e;
							}
							f.SetValue(c, b);
						}
					}
				}
			}
			return copy;
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;
		public string tag = "Untagged";
		public bool active = true;

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		internal bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>() where T : Component {
			if (!activeInHierarchy) return new T[0];
			return components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();
		}

		public T AddComponent<T>() where T : Component, new() {
			var c = new T();
			Attach(c);
			return c;
		}

		void Attach(Component c) {
			c.gameObject = this;
			components.Add(c);
			Engine.scripts.Add(c.GetType());
		}

		public void SetActiveRecursively(bool state) {
			active = state;
			foreach (Transform child in transform.children) child.gameObject.SetActiveRecursively(state);
		}

		/// <summary>
		/// A name that no script defines does nothing here, whereas Unity's SendMessage logs an
		/// error by default when there is no receiver.
		/// </summary>
		public void SendMessage(string methodName) {
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray()) Engine.Send(b, methodName);
		}

		/// <summary>
		/// Matches whole names only. Unity's GameObject.Find also accepts a path through the
		/// hierarchy such as a/b; here such a path matches only an object whose name contains the
		/// slash.
		/// </summary>
		public static GameObject Find(string name) {
			return Engine.Live().FirstOrDefault(g => g.name == name);
		}

		/// <summary>
		/// A tag that no object carries gives null in this stub, unlike Unity, which throws when
		/// the tag is not defined in the project.
		/// </summary>
		public static GameObject FindWithTag(string tag) {
			return Engine.Live().FirstOrDefault(g => g.tag == tag);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return FindWithTag(tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Engine.Live().Where(g => g.tag == tag).ToArray();
		}

		internal IEnumerable<GameObject> Tree() {
			return transform.children.SelectMany(c => c.gameObject.Tree()).Prepend(this);
		}

		internal void DestroyTree() {
			foreach (GameObject go in Tree()) {
				go.destroyed = true;
				Engine.scene.Remove(go);
				foreach (Component c in go.components) c.destroyed = true;
			}
		}

		internal GameObject Copy(Transform parent, Dictionary<Object, Object> map) {
			var go = new GameObject(name) { tag = tag, active = active };
			map[this] = go;
			map[transform] = go.transform;
			go.transform.localPosition = transform.localPosition;
			go.transform.localRotation = transform.localRotation;
			go.transform.localScale = transform.localScale;
			go.transform.Adopt(parent);
			foreach (Component c in components.Skip(1)) {
				Component k = c.Clone();
				go.Attach(k);
				map[c] = k;
			}
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Copy(go.transform, map);
			return go;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>() where T : Component {
			return gameObject.GetComponentsInChildren<T>();
		}

		internal virtual Component Clone() {
			return (Component)MemberwiseClone();
		}
	}

	public class MonoBehaviour : Component {
		internal bool awake, started;

		public void Invoke(string methodName, float time) {
			Engine.Invoke(this, methodName, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Engine.Invoke(this, methodName, time, repeatRate);
		}

		public static void print(object message) {
			Console.Error.WriteLine(message);
		}

		internal override Component Clone() {
			var b = (MonoBehaviour)base.Clone();
			b.awake = b.started = false;
			return b;
		}
	}

	public class Transform : Component {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 up { get { return rotation * Vector3.up; } }

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				Adopt(value);
				position = p;
				rotation = r;
			}
		}

		internal void Adopt(Transform value) {
			parentTransform?.children.Remove(this);
			parentTransform = value;
			value?.children.Add(this);
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) {
			return children[index];
		}

		public void Rotate(Vector3 eulerAngles) {
			localRotation = localRotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}
	}
}
