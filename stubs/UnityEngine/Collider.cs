// Stand-in for the Unity engine: a shape on a GameObject.
namespace UnityEngine
{
	public abstract class Collider : Component
	{
		public abstract Vector3 ClosestPoint(Vector3 position);
	}
}
