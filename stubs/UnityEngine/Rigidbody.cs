// Stand-in for the Unity engine: a body's motion state. There is no physics step: only code moves a
// body, and its pose is its transform's world pose.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 position
		{
			get => transform.position;
			set => transform.position = value;
		}

		public Quaternion rotation
		{
			get => transform.rotation;
			set => transform.rotation = value;
		}

		public Vector3 velocity { get; set; }

		public Vector3 angularVelocity { get; set; }

		public float mass { get; set; } = 1f;

		public Vector3 inertiaTensor { get; set; } = Vector3.one;

		public float maxAngularVelocity { get; set; } = 7f;

		// Nothing sleeps in the stand-in.
		public void WakeUp()
		{
		}
	}
}
