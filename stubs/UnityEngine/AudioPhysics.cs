// Stand-in for the Unity engine's audio and physics (UnityEngine.AudioSource, AudioClip,
// Rigidbody, Collider, WheelCollider, Collision, Physics ...): audio keeps its state and nothing
// sounds; a Rigidbody moves by its velocity and forces change that velocity; wheel colliders
// stand on flat ground.
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		internal AudioClip() { }
	}

	public enum AudioRolloffMode { Linear = 1 }

	public sealed class AudioSource : Behaviour
	{
		internal bool playing;

		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float pitch { get; set; } = 1;
		public bool playOnAwake { get; set; } = true;
		public AudioRolloffMode rolloffMode { get; set; }
		public float volume { get; set; } = 1;

		public void Play() { playing = true; }
		public void Pause() { playing = false; }
	}

	public sealed class Rigidbody : Component
	{
		bool sleeping;
		Vector3 speed;

		public Vector3 velocity { get { return speed; } set { speed = value; sleeping = false; } }
		public Vector3 angularVelocity { get; set; }
		public Vector3 centerOfMass { get; set; }
		public bool isKinematic { get; set; }
		public float mass { get; internal set; } = 1;

		/// <summary>Changes the velocity by force / mass over one physics step; a kinematic body takes no force.</summary>
		public void AddForce(Vector3 force)
		{
			if (!isKinematic) velocity = speed + force * (Time.fixedDeltaTime / mass);
		}

		/// <summary>Pushes the body away from the blast, fading to nothing at the radius; the push is lifted by upwardsModifier.</summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			Vector3 away = transform.position - (explosionPosition - Vector3.up * upwardsModifier);
			float distance = away.magnitude;
			if (explosionRadius > 0 && distance > explosionRadius) return;
			float share = explosionRadius > 0 ? 1 - distance / explosionRadius : 1;
			AddForce((distance > 1e-5f ? away.normalized : Vector3.up) * explosionForce * share);
		}

		public Vector3 GetPointVelocity(Vector3 worldPoint) { return speed; }

		public void Sleep() { sleeping = true; }
		public void WakeUp() { sleeping = false; }

		internal void Step(float seconds)
		{
			if (!isKinematic && !sleeping) transform.position = transform.position + speed * seconds;
		}
	}

	public class Collider : Component
	{
		internal Collider() { }
	}

	public struct JointSpring
	{
		public float spring;
		public float damper;
	}

	public struct WheelFrictionCurve
	{
		public float extremumSlip;
		public float extremumValue;
		public float asymptoteSlip;
		public float asymptoteValue;
		public float stiffness;
	}

	public struct WheelHit
	{
		internal Vector3 at;

		public Vector3 point { get { return at; } }
	}

	public sealed class WheelCollider : Collider
	{
		public float radius { get; set; } = 0.5f;
		public float suspensionDistance { get; set; } = 0.1f;
		public JointSpring suspensionSpring { get; set; }
		public WheelFrictionCurve forwardFriction { get; set; }
		public WheelFrictionCurve sidewaysFriction { get; set; }

		/// <summary>The ground is flat and always under the wheel.</summary>
		public bool isGrounded { get { return true; } }

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = new WheelHit { at = transform.position - transform.up * radius };
			return true;
		}
	}

	public struct ContactPoint
	{
		internal Vector3 surfaceNormal;

		public Vector3 normal { get { return surfaceNormal; } }
	}

	public sealed class Collision
	{
		readonly GameObject other;
		readonly ContactPoint[] points;
		readonly Vector3 relative;

		internal Collision(GameObject other, Vector3 normal, Vector3 relativeVelocity)
		{
			this.other = other;
			points = new[] { new ContactPoint { surfaceNormal = normal } };
			relative = relativeVelocity;
		}

		public GameObject gameObject { get { return other; } }
		public ContactPoint[] contacts { get { return points; } }
		public Vector3 relativeVelocity { get { return relative; } }
	}

	public struct RaycastHit
	{
		internal Vector3 at;
		internal Transform hitTransform;

		public Vector3 point { get { return at; } }
		public Transform transform { get { return hitTransform; } }
	}

	public static class Physics
	{
		/// <summary>The flat ground holds no colliders to hit.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			return false;
		}
	}
}
