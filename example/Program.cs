// Does the engine's part through the stand-in: makes the objects, runs a few frames and prints what the
// followers do, then a few lines from the static helpers.
using System;
using System.Reflection;
using Toolbox;
using UnityEngine;
using UnityEngine.SceneManagement;

Transform target = new GameObject("Target").transform;
var orbit = new GameObject("OrbitCamera").AddComponent<OrbitCamera>();
orbit.Target = target;
orbit.Rotate(new Vector2(0f, 20f));
var centering = new GameObject("BufferedCenteringTransform").AddComponent<BufferedCenteringTransform>();
centering.Target = target;
var follow = new GameObject("InterpolatedFollowTransform").AddComponent<InterpolatedFollowTransform>();
follow.Target = target;
var body = new GameObject("InterpolatedRigidbody").AddComponent<Rigidbody>();
// The Rigidbody goes on first, so it is already on the object when AddComponent runs the tracker's
// Awake and OnEnable.
var tracker = body.gameObject.AddComponent<InterpolatedRigidbody>();
// The engine's serializer would fill this private field from the scene.
typeof(InterpolatedRigidbody).GetField("target", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(tracker, target);
var mouseLock = new GameObject("MouseLock").AddComponent<MouseLock>();
// The body stands in for its object: SendMessage reaches every component there, the tracker too,
// and the printed name is the object's.
Component[] followers = { orbit, centering, follow, body };

for (int frame = 1; frame <= 5; frame++)
{
	// Both deltas are set each frame; 0.02 also equals the stub's fixedDeltaTime, so one
	// FixedUpdate per frame matches one fixed step.
	Time.deltaTime = 0.02f;
	Time.unscaledDeltaTime = 0.02f;
	// By frame 5 the target is at (5, 0, 2.5) with a yaw of 100 degrees.
	target.position += new Vector3(1f, 0f, 0.5f);
	target.rotation = Quaternion.Euler(0f, 20f * frame, 0f);
	// Clearing first makes each press last one frame: the click on frame 2, BackQuote on frame 4.
	Input.mouseButtonsDown.Clear();
	Input.keysDown.Clear();
	if (frame == 2)
	{
		Input.mouseButtonsDown.Add(0);
	}
	if (frame == 4)
	{
		Input.keysDown.Add(KeyCode.BackQuote);
	}
	// Each method runs on every follower, then on the mouse lock, before the next method starts.
	foreach (string method in new[] { "FixedUpdate", "Update", "LateUpdate" })
	{
		foreach (Component component in followers)
		{
			component.gameObject.SendMessage(method);
		}
		mouseLock.gameObject.SendMessage(method);
	}
	Console.WriteLine($"frame {frame}: target at {target.position}");
	foreach (Component follower in followers)
	{
		Console.WriteLine($"  {follower.name} at {follower.transform.position}");
	}
	Console.WriteLine($"  rigidbody velocity {body.velocity}");
	Console.WriteLine($"  cursor {Cursor.lockState}, visible {Cursor.visible}");
}

// A 4 by 4 square: (2, 2) is its centre and (5, 1) lies to the right of x = 4.
Vector2[] square = { new Vector2(0f, 0f), new Vector2(4f, 0f), new Vector2(4f, 4f), new Vector2(0f, 4f) };
Console.WriteLine($"(2, 2) inside the square: {Math2d.IsPointInsidePolygon(square, new Vector2(2f, 2f))}");
Console.WriteLine($"(5, 1) inside the square: {Math2d.IsPointInsidePolygon(square, new Vector2(5f, 1f))}");
Console.WriteLine($"camelCaseString in title case: {"camelCaseString".CamalToTitleCase()}");
var mean = new RollingMean(3);
foreach (float value in new[] { 1f, 2f, 3f, 4f })
{
	mean.Insert(value);
}
Console.WriteLine($"rolling mean of 1, 2, 3, 4 over 3: {mean.Mean}");
Console.WriteLine($"bold: {DebugString.Bold("text")}");
SceneManager.scenePathsInBuild.AddRange(new[] { "Assets/Scenes/Menu.unity", "Assets/Scenes/Level1.unity" });
// Level1 is the second path, index 1; the bool result is not checked before printing.
UtilityScene.TryGetSceneBuildIndexFromName("Level1", out int index);
Console.WriteLine($"build index of Level1: {index}");
