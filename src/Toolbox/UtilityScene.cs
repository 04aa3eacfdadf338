/*
 * Returns the build index of the first scene whose path's file name, without extension, equals
 * name, or -1 and false if none does.
 */
using System.IO;
using UnityEngine.SceneManagement;

namespace Toolbox
{
	public static class UtilityScene
	{
		public static bool TryGetSceneBuildIndexFromName(string name, out int index)
		{
			for (int i = 0; i < SceneManager.sceneCountInBuildSettings; i++)
			{
				string sceneNameFromScenePath = Path.GetFileNameWithoutExtension(SceneUtility.GetScenePathByBuildIndex(i));
				if (name == sceneNameFromScenePath)
				{
					index = i;
					return true;
				}
			}
			index = -1;
			return false;
		}
	}
}
