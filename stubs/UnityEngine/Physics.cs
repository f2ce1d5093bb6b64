// Stand-in for the Unity engine's physics components (not a physics engine): nothing is simulated;
// bodies and joints hold their settings, and the host delivers collisions and triggers as messages.
namespace UnityEngine
{
	[System.Flags]
	public enum RigidbodyConstraints
	{
		FreezePositionX = 2,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64,
		FreezeRotation = 112,
	}

	public class Rigidbody : Component
	{
		bool sleeping;

		public Vector3 velocity;
		public Vector3 angularVelocity;
		public RigidbodyConstraints constraints;

		public void Sleep() { sleeping = true; }
		public bool IsSleeping() { return sleeping; }
	}

	public struct JointSpring
	{
		public float spring;
		public float damper;
		public float targetPosition;
	}

	public class HingeJoint : Component
	{
		public JointSpring spring;
	}

	public class FixedJoint : Component
	{
		public Rigidbody connectedBody;
	}

	public class Collider : Component { }

	/// <summary>
	/// A contact with the other object's collider.
	/// </summary>
	public class Collision
	{
		public Collider collider;
		public Vector3 relativeVelocity;

		public Collision(Collider collider) { this.collider = collider; }

		public GameObject gameObject { get { return collider.gameObject; } }
	}
}
