// Stand-in for the Unity engine: frame times, set by the host that runs the frames.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; set; }

		public static float unscaledDeltaTime { get; set; }

		public static float fixedDeltaTime { get; set; } = 0.02f;
	}
}
