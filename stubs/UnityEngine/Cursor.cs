// Stand-in for the Unity engine: the cursor's state, with no cursor to show.
namespace UnityEngine
{
	public static class Cursor
	{
		public static CursorLockMode lockState { get; set; } = CursorLockMode.None;

		public static bool visible { get; set; } = true;
	}

	public enum CursorLockMode
	{
		None,
		Locked
	}
}
