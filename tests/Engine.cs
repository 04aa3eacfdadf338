using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state (Time, Input, Cursor, the current EventSystem, the build's scenes) is static, so
// the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Does the engine's part for the tests: fills private serialized fields as its serializer does.
static class Engine
{
	public static void Serialize(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}

	public static void Near(Vector3 expected, Vector3 actual, float tolerance = 1e-3f)
	{
		Assert.True(Vector3.Distance(expected, actual) < tolerance, $"expected {expected}, got {actual}");
	}
}
