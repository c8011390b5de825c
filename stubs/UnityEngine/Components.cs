// Stand-in for Unity's built-in components (rendering, text, camera, audio, physics): state only,
// except that audio logs what it plays and the host runs triggers between box colliders.
namespace UnityEngine {

	public class Material {
		public Color color = Color.white;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class TextMesh : Component {
		public string text = "";
	}

	public class Camera : Component {
	}

	public class AudioClip : Object {
		public AudioClip(string name) {
			this.name = name;
		}
	}

	public class AudioListener {
		public static bool pause;
	}

	/// <summary>Logs the clip's name unless AudioListener.pause is set.</summary>
	public class AudioSource : Component {
		public AudioClip clip;

		public void Play() {
			PlayOneShot(clip);
		}

		public void PlayOneShot(AudioClip audioClip) {
			if (!AudioListener.pause) {
				Debug.Log("[sound] " + audioClip.name);
			}
		}
	}

	public class Rigidbody : Component {
		public bool useGravity;

		public Vector3 position {
			get { return transform.position; }
			set { transform.position = value; }
		}
	}

	public class Collider : Component {
		public bool isTrigger;
	}

	/// <summary>An axis-aligned box at the object's position; scale and rotation are not applied.</summary>
	public class BoxCollider : Collider {
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Overlaps(BoxCollider o) {
			Vector3 d = transform.position + center - o.transform.position - o.center;
			return System.Math.Abs(d.x) * 2 < size.x + o.size.x && System.Math.Abs(d.y) * 2 < size.y + o.size.y
				&& System.Math.Abs(d.z) * 2 < size.z + o.size.z;
		}
	}
}
