// Stand-in for Unity's value types, maths, randomness and enums: only the members the files use.
namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero {
			get { return new Vector3(0, 0, 0); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Quaternion {
		/// <summary>
		/// Returns a struct with no components, where Unity's identity is the quaternion with w 1
		/// and x, y, z 0.
		/// </summary>
		public static Quaternion identity {
			get { return new Quaternion(); }
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public Color(float r, float g, float b) : this(r, g, b, 1) {
		}

		public static Color black {
			get { return new Color(0, 0, 0, 1); }
		}

		public static Color white {
			get { return new Color(1, 1, 1, 1); }
		}

		public static Color operator -(Color x, Color y) {
			return new Color(x.r - y.r, x.g - y.g, x.b - y.b, x.a - y.a);
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contains(float px, float py) {
			return px >= x && px < x + width && py >= y && py < y + height;
		}
	}

	/// <summary>Translation and scale only; the rotation is not kept.</summary>
	public struct Matrix4x4 {
		internal Vector3 translation, scale;

		public static Matrix4x4 identity {
			get { return TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1)); }
		}

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) {
			return new Matrix4x4 { translation = pos, scale = s };
		}
	}

	public struct Resolution {
		public int width, height;
	}

	public class Mathf {
		public static float Abs(float f) {
			return System.Math.Abs(f);
		}
	}

	/// <summary>Seeded, so a run repeats.</summary>
	public class Random {
		internal static System.Random rng = new System.Random(1);

		/// <summary>The maximum is excluded.</summary>
		public static int Range(int min, int max) {
			return max <= min ? min : rng.Next(min, max);
		}

		/// <summary>The maximum is included.</summary>
		public static float Range(float min, float max) {
			// Draws one of only 10001 evenly spaced values from min to max, both ends included,
			// where Unity's float Range is not held to such steps.
			return min + (max - min) * rng.Next(0, 10001) / 10000f;
		}
	}

	public enum RuntimePlatform { Android }

	public enum KeyCode { None, Escape }

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public enum TextAnchor { MiddleCenter }

	public enum SystemLanguage {
		Chinese, Dutch, English, French, German, Italian, Japanese, Korean, Portuguese, Russian, Spanish, Unknown
	}
}
