// Stand-in for the Unity engine: the build settings' scenes, a list of paths the host fills.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static readonly List<string> scenePathsInBuild = new List<string>();

		public static int sceneCountInBuildSettings => scenePathsInBuild.Count;
	}
}
