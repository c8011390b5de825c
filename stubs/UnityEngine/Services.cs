// Stand-in for Unity's static services (Time, Input, PlayerPrefs, Application, Screen, Debug,
// Resources): only the members the files use, backed by the host's frame loop.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine {

	/// <summary>A class, not a static class: Hand2 has a field of this type.</summary>
	public class Time {
		public static float timeScale = 1;

		public static float deltaTime {
			get { return 0.02f * timeScale; }
		}

		public static float realtimeSinceStartup {
			get { return Host.frames * 0.02f; }
		}
	}

	/// <summary>The host sets the input for one frame.</summary>
	public class Input {
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
		internal static bool mouseDown, mouseHeld, mouseUp;

		public static Vector3 mousePosition { get; internal set; }
		public static string inputString { get; internal set; } = "";

		internal static void Clear() {
			down.Clear();
			up.Clear();
			mouseDown = mouseHeld = mouseUp = false;
			inputString = "";
		}

		public static bool GetKeyDown(KeyCode key) {
			return down.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key) {
			return up.Contains(key);
		}

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButton(int button) {
			return button == 0 && mouseHeld;
		}

		public static bool GetMouseButtonUp(int button) {
			return button == 0 && mouseUp;
		}
	}

	/// <summary>Kept in memory for the life of the process.</summary>
	public class PlayerPrefs {
		static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) {
			return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0) {
			return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "") {
			return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
		}

		public static void SetString(string key, string value) {
			values[key] = value;
		}

		public static bool HasKey(string key) {
			return values.ContainsKey(key);
		}

		public static void DeleteAll() {
			values.Clear();
		}

		/// <summary>Host side: loads the values that Save wrote, if the file is there.</summary>
		public static void Load(string path) {
			if (File.Exists(path)) {
				foreach (KeyValuePair<string, JsonElement> p in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path))) {
					values[p.Key] = p.Value.ValueKind == JsonValueKind.Number ? p.Value.GetInt32() : p.Value.GetString();
				}
			}
		}

		/// <summary>Host side: writes every value to the file, as Unity does when the app quits.</summary>
		public static void Save(string path) {
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			File.WriteAllText(path, JsonSerializer.Serialize(values));
		}

		/// <summary>Host side: each key with its value.</summary>
		public static IEnumerable<string> List() {
			return values.Select(p => p.Key + " = " + p.Value);
		}
	}

	public class Application {
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		public static int loadedLevel { get; internal set; }

		public static RuntimePlatform platform {
			get { return RuntimePlatform.Android; }
		}

		public static bool isEditor {
			get { return false; }
		}

		/// <summary>The process culture's language: ja gives Japanese; a language not listed gives English.</summary>
		public static SystemLanguage systemLanguage {
			get {
				string language = new CultureInfo(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName).EnglishName;
				return Enum.TryParse(language, out SystemLanguage l) ? l : SystemLanguage.English;
			}
		}

		public static void LoadLevel(string name) {
			Host.pendingLoad = Host.SceneIndex(name);
		}

		public static void LoadLevel(int index) {
			Host.pendingLoad = index;
		}

		public static void OpenURL(string url) {
			Debug.Log("Application.OpenURL(" + url + ")");
		}

		public static void Quit() {
			Debug.Log("Application.Quit()");
			Host.quit = true;
		}
	}

	/// <summary>A 1136 x 640 phone screen.</summary>
	public class Screen {
		public static int width {
			get { return 1136; }
		}

		public static int height {
			get { return 640; }
		}

		public static Resolution currentResolution {
			get { return new Resolution { width = width, height = height }; }
		}
	}

	public class Debug {
		public static void Log(object message) {
			Host.Write(message + "");
		}
	}

	public class AsyncOperation {
	}

	public class AddComponentMenuAttribute : Attribute {
		public AddComponentMenuAttribute(string menuName) {
		}
	}

	/// <summary>Loads from Resources/ beside the program: a .png as a texture of its size, a .guiskin as a skin.</summary>
	public class Resources {
		public static Object Load(string path) {
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if (File.Exists(file + ".png")) {
				byte[] png = File.ReadAllBytes(file + ".png");
				return new Texture2D(BigEndian(png, 16), BigEndian(png, 20)) { name = path };
			}
			if (File.Exists(file + ".guiskin")) {
				return new GUISkin { name = path };
			}
			return null;
		}

		static int BigEndian(byte[] b, int at) {
			return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3];
		}

		public static AsyncOperation UnloadUnusedAssets() {
			return new AsyncOperation();
		}
	}

	public class Texture2D : Object {
		public int width, height;

		public Texture2D(int width, int height) {
			this.width = width;
			this.height = height;
		}
	}
}
