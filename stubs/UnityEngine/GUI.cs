// Stand-in for Unity's immediate-mode GUI: a button answers the host's click, a text field takes
// what the host typed. Nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine {

	public class GUI {
		public static GUISkin skin = new GUISkin();
		public static Matrix4x4 matrix = Matrix4x4.identity;

		public static void Label(Rect position, string text, GUIStyle style) {
		}

		/// <summary>True in the frame when the host's click is released inside the rect.</summary>
		public static bool Button(Rect position, string text) {
			if (!Input.GetMouseButtonUp(0)) {
				return false;
			}
			Vector3 p = Input.mousePosition;
			return position.Contains((p.x - matrix.translation.x) / matrix.scale.x,
				(Screen.height - p.y - matrix.translation.y) / matrix.scale.y);
		}

		/// <summary>The text plus what the host typed this frame, cut to maxLength.</summary>
		public static string TextField(Rect position, string text, int maxLength) {
			text += Input.inputString;
			return text.Length > maxLength ? text.Substring(0, maxLength) : text;
		}
	}

	public class GUISkin : Object {
		public GUISettings settings = new GUISettings();
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

		public GUIStyle GetStyle(string styleName) {
			if (!styles.ContainsKey(styleName)) {
				styles[styleName] = new GUIStyle();
			}
			return styles[styleName];
		}
	}

	public class GUISettings {
		public Color cursorColor;
	}

	public class GUIStyle {
		public TextAnchor alignment;
		public bool wordWrap;
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState focused = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
	}

	public class GUIStyleState {
		public Color textColor;
		public Texture2D background;
	}
}
