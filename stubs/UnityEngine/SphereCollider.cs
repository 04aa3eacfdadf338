// Stand-in for the Unity engine: a sphere about its transform's position.
namespace UnityEngine
{
	public class SphereCollider : Collider
	{
		public float radius { get; set; } = 0.5f;

		// The point itself when inside, else the nearest point on the surface.
		public override Vector3 ClosestPoint(Vector3 position)
		{
			Vector3 offset = position - transform.position;
			return offset.magnitude <= radius ? position : transform.position + offset.normalized * radius;
		}
	}
}
