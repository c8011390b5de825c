// Stand-in for the Unity engine's object model (Object, GameObject, Component, MonoBehaviour,
// Transform): only the members that src/ and the example call. The frame loop is in Host.cs.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }
		internal bool destroyed;

		static bool Alive(Object o) {
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) {
			if (!Alive(a) || !Alive(b)) {
				return !Alive(a) && !Alive(b);
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals(object o) {
			return o is Object other && this == other;
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}

		internal Object Copy() {
			return (Object)MemberwiseClone();
		}

		/// <summary>
		/// Clones the object with its children and components; a script's public fields are copied,
		/// its private ones start from their initial values. A field that points inside the
		/// original points at the copy; any other keeps its target.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = Host.Clone(source, map);
			foreach (Object o in map.Values) {
				Host.Remap(o, map);
			}
			copy.asset = false;
			copy.name = source.name + "(Clone)";
			copy.transform.parent = null;
			copy.transform.position = position;
			if (copy.activeInHierarchy) {
				Host.AwakeTree(copy);
			}
			return map[original];
		}

		public static void Destroy(Object obj) {
			Host.destroyQueue.Add(obj);
		}

		public static void DontDestroyOnLoad(Object obj) {
			(obj as GameObject ?? ((Component)obj).gameObject).keep = true;
		}
	}

	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool keep;
		internal bool asset;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && !asset && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Rigidbody rigidbody {
			get { return GetComponent<Rigidbody>(); }
		}

		public void SetActive(bool value) {
			if (active == value || destroyed) {
				return;
			}
			if (!value && activeInHierarchy) {
				Host.DisableTree(this);
			}
			active = value;
			if (value && activeInHierarchy) {
				Host.AwakeTree(this);
			}
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour m && activeInHierarchy && !Host.building) {
				Host.Awake(m);
			}
			return c;
		}

		public void SendMessage(string methodName, object value = null) {
			Host.Send(this, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform {
			get { return gameObject.transform; }
		}

		public Renderer renderer {
			get { return GetComponent<Renderer>(); }
		}

		public Rigidbody rigidbody {
			get { return GetComponent<Rigidbody>(); }
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource>(); }
		}

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName, object value = null) {
			gameObject.SendMessage(methodName, value);
		}
	}

	public class MonoBehaviour : Component {
		internal bool awoken;
		internal bool started;
		/// <summary>Between OnEnable and OnDisable.</summary>
		internal bool live;
	}

	/// <summary>
	/// World position is the parent's position plus localPosition; rotation and scale are not
	/// inherited.
	/// </summary>
	public class Transform : Component {
		public Transform parent;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localEulerAngles;

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Quaternion rotation {
			get { return Quaternion.identity; }
		}

		public void Rotate(float x, float y, float z) {
			localEulerAngles += new Vector3(x, y, z);
		}
	}
}
