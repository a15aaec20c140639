// Stand-in for the Unity engine: the components the game uses. Bodies move only by their velocity
// (no gravity, no collisions); nothing is drawn, and sound is a line in the log.
using System.Linq;

namespace UnityEngine {

	public class Rigidbody2D : Component {
		public Vector2 velocity;

		public Vector2 position {
			get { return transform.position; }
		}

		public void AddRelativeForce(Vector2 force) {
			velocity = velocity + force * Time.deltaTime;
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;

		/// <summary>
		/// Adds the force to the velocity, pointing to the body from the center lowered by upwardsModifier.
		/// </summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier, ForceMode mode) {
			Vector3 direccion = transform.position - (explosionPosition - new Vector3(0, upwardsModifier, 0));
			velocity = velocity + direccion * (explosionForce / direccion.magnitude);
		}
	}

	public enum ForceMode { Impulse }

	public class Collider2D : Component {
	}

	public class Collider : Component {
		public Rigidbody attachedRigidbody {
			get { return GetComponent<Rigidbody>(); }
		}
	}

	public static class Physics {
		/// <summary>
		/// The live colliders whose position lies within radius of position.
		/// </summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius) {
			return Object.FindObjectsOfType<Collider>().Where(c => (c.transform.position - position).magnitude <= radius).ToArray();
		}
	}

	public class Camera : Component {
		public static Camera main {
			get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(); }
		}

		/// <summary>
		/// Screen and world are one here.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) {
			return position;
		}
	}

	public class TextMesh : Component {
		public string text = "";
	}

	public class Sprite : Object {
	}

	public class Material : Object {
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class AudioClip : Object {
		public float length;
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool loop;

		public void Play() {
			Debug.Log("Suena " + clip.name);
		}

		public void Stop() {
			Debug.Log("Calla " + clip.name);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) {
			Debug.Log("Suena " + clip.name);
		}
	}

	public class ParticleSystem : Component {
		public float startSize = 1;
		public float startSpeed = 1;
		public float startLifetime = 1;

		public void Clear() {
		}

		public void Play() {
		}
	}
}
