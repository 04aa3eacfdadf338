/*
 * Exercises small Toolbox helpers: DebugString's rich-text tags, RollingMean's fixed window,
 * SerializableDictionary's lookup, and UtilityScene's build-index search by name. The dictionary
 * input is built by reflection into its private list of Key/Value pairs. The scene test replaces
 * the contents of SceneManager.scenePathsInBuild.
 */
using System;
using System.Collections;
using System.Reflection;
using Toolbox;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ToolboxTests
{
	[Fact]
	public void DebugStringWrapsTheTextInItsTag()
	{
		Assert.Equal("<b>x</b>", DebugString.Bold("x"));
		// The tag is RGB only: the alpha is dropped.
		Assert.Equal("<color=#FF0000>x</color>", DebugString.Color("x", new Color(1f, 0f, 0f, 0.5f)));
	}

	[Fact]
	public void RollingMeanCoversTheWindow()
	{
		// With a window of 3, two inserts average over two values (1.5); the fourth insert drops
		// 1, giving (2 + 3 + 4) / 3 = 3.
		var mean = new RollingMean(3);
		mean.Insert(1f);
		mean.Insert(2f);
		Assert.Equal(1.5f, mean.Mean);
		mean.Insert(3f);
		mean.Insert(4f);
		Assert.Equal(3f, mean.Mean);
	}

	private static SerializableDictionary<string, int> Serialized(params (string key, int value)[] pairs)
	{
		var serialized = new SerializableDictionary<string, int>();
		FieldInfo listField = serialized.GetType().GetField("list", BindingFlags.Instance | BindingFlags.NonPublic);
		var list = (IList)Activator.CreateInstance(listField.FieldType);
		// The pair type is the list's generic argument and exposes public Key and Value fields.
		Type pairType = listField.FieldType.GetGenericArguments()[0];
		foreach ((string key, int value) in pairs)
		{
			object pair = Activator.CreateInstance(pairType);
			pairType.GetField("Key").SetValue(pair, key);
			pairType.GetField("Value").SetValue(pair, value);
			list.Add(pair);
		}
		listField.SetValue(serialized, list);
		return serialized;
	}

	[Fact]
	public void SerializableDictionaryIsBuiltOnceFromThePairs()
	{
		var serialized = Serialized(("a", 1), ("b", 2));
		var dictionary = serialized.Dictionary;
		Assert.Equal(2, dictionary["b"]);
		// Reading Dictionary again returns the same instance, so it is built only once.
		Assert.Same(dictionary, serialized.Dictionary);
		// A repeated key throws when the dictionary is first built.
		Assert.Throws<ArgumentException>(() => Serialized(("a", 1), ("a", 2)).Dictionary);
	}

	[Fact]
	public void SceneIndexByBareName()
	{
		SceneManager.scenePathsInBuild.Clear();
		SceneManager.scenePathsInBuild.AddRange(new[] { "Assets/Scenes/Menu.unity", "Assets/Scenes/Level1.unity" });
		// The bare name matches a path without its folder or .unity extension, and the index is
		// its position in the list.
		Assert.True(UtilityScene.TryGetSceneBuildIndexFromName("Level1", out int index));
		Assert.Equal(1, index);
		Assert.False(UtilityScene.TryGetSceneBuildIndexFromName("Level2", out index));
		Assert.Equal(-1, index);
	}
}
