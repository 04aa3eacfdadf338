// Stand-in for the Unity engine: a scene's path in the build settings, "" when out of range.
namespace UnityEngine.SceneManagement
{
	public static class SceneUtility
	{
		public static string GetScenePathByBuildIndex(int buildIndex)
		{
			bool inRange = buildIndex >= 0 && buildIndex < SceneManager.scenePathsInBuild.Count;
			return inRange ? SceneManager.scenePathsInBuild[buildIndex] : "";
		}
	}
}
