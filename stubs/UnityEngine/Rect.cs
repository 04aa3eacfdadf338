// Stand-in for the Unity engine: a 2D rectangle.
namespace UnityEngine
{
	public struct Rect
	{
		public Vector2 position;
		public Vector2 size;

		public Rect(Vector2 position, Vector2 size)
		{
			this.position = position;
			this.size = size;
		}
	}
}
