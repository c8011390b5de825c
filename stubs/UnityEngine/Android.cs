// Stand-in for Unity's Android bridge and the app's Android side (a device): the activity logs
// each call with its arguments and answers default values.
namespace UnityEngine {

	public class AndroidJNI {
		public static int AttachCurrentThread() {
			return 0;
		}
	}

	public class AndroidJavaObject {
		readonly string className;

		public AndroidJavaObject(string className, params object[] args) {
			this.className = className;
		}

		public void Call(string methodName, params object[] args) {
			Host.LogCall(className + "." + methodName, args);
		}

		public T Call<T>(string methodName, params object[] args) {
			Host.LogCall(className + "." + methodName, args);
			return default(T);
		}

		public void CallStatic(string methodName, params object[] args) {
			Host.LogCall(className + "." + methodName, args);
		}

		public override string ToString() {
			return className;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		static readonly AndroidJavaObject activity = new AndroidJavaObject("currentActivity");
		readonly bool unityPlayer;

		public AndroidJavaClass(string className) : base(className) {
			unityPlayer = className == "com.unity3d.player.UnityPlayer";
		}

		/// <summary>UnityPlayer's currentActivity is the app's activity; nothing else is held.</summary>
		public T GetStatic<T>(string fieldName) {
			return unityPlayer && fieldName == "currentActivity" ? (T)(object)activity : default(T);
		}
	}
}
