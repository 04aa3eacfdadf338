// Stand-in for the Unity engine: what went down this frame, as the host says; the host fills and
// clears the two sets.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		public static readonly HashSet<int> mouseButtonsDown = new HashSet<int>();

		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static bool GetMouseButtonDown(int button) => mouseButtonsDown.Contains(button);

		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
	}

	public enum KeyCode
	{
		BackQuote = 96
	}
}
