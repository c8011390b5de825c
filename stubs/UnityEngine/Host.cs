// Host side of the engine stand-in: not Unity's API. It does the engine's part for the example
// and the tests: scenes registered in build order with the code that builds each, scene loads,
// the frame loop with Unity's message order, box triggers, input for one frame, and the log.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Host {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static bool building;
		internal static int? pendingLoad;
		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static Action onUpdate;

		public static readonly List<string> log = new List<string>();
		public static int frames;
		public static bool quit;

		//===================================================================
		// Scenes
		//===================================================================
		public static void Scene(string name, Action build) {
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		internal static int SceneIndex(string name) {
			return scenes.FindIndex(s => s.Key == name);
		}

		public static void Load(string name) {
			LoadNow(SceneIndex(name));
		}

		static void LoadNow(int index) {
			pendingLoad = null;
			if (index < 0 || index >= scenes.Count) {
				Debug.Log("Level " + index + " couldn't be loaded");
				return;
			}
			foreach (GameObject go in objects.Where(o => o.transform.parent == null && !o.keep).ToList()) {
				Kill(go);
			}
			Application.loadedLevel = index;
			building = true;
			scenes[index].Value();
			building = false;
			foreach (GameObject go in objects.Where(o => o.transform.parent == null).ToList()) {
				AwakeTree(go);
			}
			FlushDestroys();
		}

		/// <summary>Clears every object, scene, setting and log, for a fresh start.</summary>
		public static void Reset() {
			foreach (GameObject go in objects.ToList()) {
				Kill(go);
			}
			objects.Clear();
			scenes.Clear();
			destroyQueue.Clear();
			touching.Clear();
			log.Clear();
			pendingLoad = null;
			frames = 0;
			quit = false;
			PlayerPrefs.DeleteAll();
			Time.timeScale = 1;
			AudioListener.pause = false;
			Random.rng = new System.Random(1);
			Input.Clear();
		}

		//===================================================================
		// Objects
		//===================================================================
		public static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0) {
			GameObject go = new GameObject(name);
			go.transform.parent = parent == null ? null : parent.transform;
			go.transform.localPosition = new Vector3(x, y, 0);
			return go;
		}

		/// <summary>Makes the object a template that is not in the scene, as a prefab is.</summary>
		public static GameObject Prefab(GameObject go) {
			go.asset = true;
			return go;
		}

		public static GameObject Find(string name) {
			return objects.Where(o => o.name == name).OrderBy(o => !o.activeInHierarchy).FirstOrDefault();
		}

		static IEnumerable<GameObject> Children(GameObject go) {
			return objects.Where(o => o.transform.parent == go.transform);
		}

		static IEnumerable<GameObject> Tree(GameObject go) {
			return new[] { go }.Concat(Children(go).ToList().SelectMany(Tree));
		}

		internal static GameObject Clone(GameObject source, Dictionary<Object, Object> map) {
			List<GameObject> children = Children(source).ToList();
			GameObject copy = (GameObject)source.Copy();
			map[source] = copy;
			copy.keep = false;
			copy.components = new List<Component>();
			foreach (Component c in source.components) {
				Component cc = c is MonoBehaviour ? Serialized(c) : (Component)c.Copy();
				map[c] = cc;
				copy.components.Add(cc);
			}
			objects.Add(copy);
			foreach (GameObject child in children) {
				Clone(child, map);
			}
			return copy;
		}

		/// <summary>A script's copy: its public (serialized) fields copied, the rest at their initial values.</summary>
		static Component Serialized(Component c) {
			Component copy = (Component)Activator.CreateInstance(c.GetType());
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
				f.SetValue(copy, f.GetValue(c));
			}
			return copy;
		}

		internal static void Remap(object target, Dictionary<Object, Object> map) {
			for (Type t = target.GetType(); t != null; t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.GetValue(target) is Object value && map.TryGetValue(value, out Object copy)) {
						f.SetValue(target, copy);
					}
				}
			}
		}

		static void Kill(GameObject go) {
			if (go.destroyed) {
				return;
			}
			if (go.activeInHierarchy) {
				DisableTree(go);
			}
			foreach (GameObject o in Tree(go).ToList()) {
				o.destroyed = true;
				o.components.ForEach(c => c.destroyed = true);
				objects.Remove(o);
			}
		}

		static void FlushDestroys() {
			while (destroyQueue.Count > 0) {
				Object o = destroyQueue[0];
				destroyQueue.RemoveAt(0);
				if (o is GameObject go) {
					Kill(go);
				} else if (o is Component c && !c.destroyed) {
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}
		}

		//===================================================================
		// Messages
		//===================================================================
		static MethodInfo Method(Type type, string name) {
			if (!methods.TryGetValue((type, name), out MethodInfo m)) {
				for (Type t = type; m == null && t != null; t = t.BaseType) {
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				}
				methods[(type, name)] = m;
			}
			return m;
		}

		/// <summary>Calls the message on the behaviour; an exception is logged, as Unity does.</summary>
		static void Call(MonoBehaviour b, string name, object value = null) {
			MethodInfo m = Method(b.GetType(), name);
			if (m == null) {
				return;
			}
			try {
				m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Debug.Log("Exception: " + e.InnerException);
			}
		}

		internal static void Send(GameObject go, string name, object value) {
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList()) {
				Call(b, name, value);
			}
		}

		internal static void Awake(MonoBehaviour b) {
			if (!b.awoken) {
				b.awoken = true;
				Call(b, "Awake");
			}
			if (!b.live) {
				b.live = true;
				Call(b, "OnEnable");
			}
		}

		internal static void AwakeTree(GameObject go) {
			foreach (GameObject o in Tree(go).Where(o => o.activeInHierarchy).ToList()) {
				o.components.OfType<MonoBehaviour>().ToList().ForEach(Awake);
			}
		}

		internal static void DisableTree(GameObject go) {
			foreach (GameObject o in Tree(go).Where(o => o.activeInHierarchy).ToList()) {
				foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().Where(b => b.awoken).ToList()) {
					b.live = false;
					Call(b, "OnDisable");
				}
			}
		}

		static List<MonoBehaviour> Behaviours() {
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static void RunStarts() {
			List<MonoBehaviour> waiting;
			while ((waiting = Behaviours().Where(b => b.awoken && !b.started).ToList()).Count > 0) {
				foreach (MonoBehaviour b in waiting.Where(b => b.gameObject.activeInHierarchy && !b.destroyed)) {
					b.started = true;
					Call(b, "Start");
				}
			}
		}

		static void Broadcast(string name) {
			foreach (MonoBehaviour b in Behaviours()) {
				if (b.started && !b.destroyed && b.gameObject.activeInHierarchy) {
					if (name == "OnGUI") {
						GUI.matrix = Matrix4x4.identity;
					}
					Call(b, name);
				}
			}
		}

		/// <summary>
		/// Trigger messages for each pair of active boxes that overlap, one of them a trigger and
		/// one with a Rigidbody: OnTriggerEnter on the first step, OnTriggerStay on later ones.
		/// </summary>
		static void Physics() {
			List<BoxCollider> boxes = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider>()).ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < boxes.Count; i++) {
				for (int j = i + 1; j < boxes.Count; j++) {
					BoxCollider a = boxes[i], b = boxes[j];
					if ((!a.isTrigger && !b.isTrigger) || (a.rigidbody == null && b.rigidbody == null) || !a.Overlaps(b)) {
						continue;
					}
					now.Add((a, b));
					string message = touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
					Send(a.gameObject, message, b);
					Send(b.gameObject, message, a);
				}
			}
			touching = now;
		}

		//===================================================================
		// Frames and input
		//===================================================================
		/// <summary>
		/// One frame: Starts, a fixed step of 0.02 s (FixedUpdate, then triggers) unless
		/// timeScale is 0, Update, OnGUI, then pending Destroys and a pending LoadLevel.
		/// </summary>
		public static void Frame(int count = 1) {
			for (int i = 0; i < count && !quit; i++) {
				RunStarts();
				if (Time.timeScale != 0) {
					Broadcast("FixedUpdate");
					Physics();
				}
				RunStarts();
				onUpdate?.Invoke();
				onUpdate = null;
				Broadcast("Update");
				Broadcast("OnGUI");
				FlushDestroys();
				if (pendingLoad != null) {
					LoadNow(pendingLoad.Value);
				}
				frames++;
				Input.Clear();
			}
		}

		/// <summary>Taps the active button object of that name, as tk2dButton does on release, then one frame.</summary>
		public static bool Tap(string name) {
			tk2dButton button = objects.Where(o => o.name == name && o.activeInHierarchy)
				.Select(o => o.GetComponent<tk2dButton>()).FirstOrDefault(b => b != null);
			if (button == null) {
				return false;
			}
			onUpdate = () => button.targetObject.SendMessage(button.messageName);
			Frame();
			return true;
		}

		/// <summary>The key is down for a frame, then up the next.</summary>
		public static void Key(KeyCode key) {
			Input.down.Add(key);
			Frame();
			Input.up.Add(key);
			Frame();
		}

		/// <summary>Sets the mouse for one frame at a screen point counted from the top left, then runs it.</summary>
		public static void Mouse(float x, float y, bool down, bool held, bool up) {
			Input.mousePosition = new Vector3(x, Screen.height - y, 0);
			Input.mouseDown = down;
			Input.mouseHeld = held;
			Input.mouseUp = up;
			Frame();
		}

		public static void Click(float x, float y) {
			Mouse(x, y, true, true, false);
			Mouse(x, y, false, false, true);
		}

		public static void Type(string text) {
			Input.inputString = text;
			Frame();
		}

		//===================================================================
		// What a screen would show
		//===================================================================
		/// <summary>Each text or sprite with its world x y, and its scale where that is not 1.</summary>
		public static List<string> Show() {
			List<string> lines = new List<string>();
			foreach (GameObject o in objects.Where(o => o.activeInHierarchy)) {
				Vector3 p = o.transform.position, scale = o.transform.localScale;
				string at = " at " + Number(p.x) + " " + Number(p.y) + (scale.x != 1 || scale.y != 1 ? " scale " + Number(scale.x) + " " + Number(scale.y) : "");
				foreach (Component c in o.components) {
					if (c is TextMesh t) {
						lines.Add(o.name + ": \"" + t.text + "\"" + at);
					} else if (c is tk2dTextMesh tk) {
						lines.Add(o.name + ": \"" + tk.shown + "\"" + at);
					} else if (c is tk2dSprite s) {
						string tint = s.color.r + s.color.g + s.color.b < 3 ? " tint " + s.color.r + "," + s.color.g + "," + s.color.b : "";
						lines.Add(o.name + ": " + s.spriteName + " " + Number(s.color.a) + tint + at);
					}
				}
			}
			return lines;
		}

		static string Number(float value) {
			return (Math.Round(value, 2) + 0.0).ToString("0.##", CultureInfo.InvariantCulture);
		}

		internal static void Write(string line) {
			log.Add(line);
			Console.WriteLine(line);
		}

		internal static void LogCall(string call, object[] args) {
			Debug.Log(call + "(" + string.Join(", ", args.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture))) + ")");
		}
	}
}
