/*
 * Runs the toolbox's components frame by frame on the stub engine and checks where they end up.
 * Each test builds fresh GameObjects, sets the static Time and Input values it uses, fills private
 * fields with Engine.Serialize, then fires frame methods by name: Frames repeats one method, Press
 * sets one input and sends a single Update. Time never advances by itself, so every frame uses the
 * delta the test last set.
 */
using System;
using Toolbox;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class BehaviourTests
{
	private static Transform Target(Vector3 position, float yaw)
	{
		Transform target = new GameObject("Target").transform;
		target.position = position;
		target.rotation = Quaternion.Euler(0f, yaw, 0f);
		return target;
	}

	private static void Frames(Component component, string method, int count)
	{
		for (int i = 0; i < count; i++)
		{
			component.gameObject.SendMessage(method);
		}
	}

	private static void Press(MouseLock mouseLock, Action press)
	{
		Input.mouseButtonsDown.Clear();
		Input.keysDown.Clear();
		press();
		mouseLock.gameObject.SendMessage("Update");
	}

	[Fact]
	public void MouseLockFollowsClicksAndBackQuote()
	{
		EventSystem.current = null;
		var mouseLock = new GameObject("MouseLock").AddComponent<MouseLock>();
		Press(mouseLock, () => Input.mouseButtonsDown.Add(0));
		Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
		Assert.False(Cursor.visible);
		Press(mouseLock, () => Input.keysDown.Add(KeyCode.BackQuote));
		Assert.Equal(CursorLockMode.None, Cursor.lockState);
		Assert.True(Cursor.visible);

		// A click on UI leaves the cursor free.
		new GameObject("EventSystem").AddComponent<EventSystem>().pointerOverGameObject = true;
		// The stub EventSystem made itself current in OnEnable during AddComponent, so this click
		// counts as one on UI.
		Press(mouseLock, () => Input.mouseButtonsDown.Add(0));
		Assert.Equal(CursorLockMode.None, Cursor.lockState);
		EventSystem.current = null;
	}

	[Fact]
	public void BufferedCenteringEasesAheadOfTheTargetAndKeepsItsAnchor()
	{
		Transform target = Target(Vector3.zero, 0f);
		var rig = new GameObject("Rig").AddComponent<BufferedCenteringTransform>();
		Engine.Serialize(rig, "targetDistanceBuffer", 1f);
		rig.Target = target;
		// With scaled time at zero, any easing here has to come from unscaledDeltaTime.
		Time.deltaTime = 0f;
		Time.unscaledDeltaTime = 0.1f;

		Frames(rig, "Update", 1);
		Assert.InRange(rig.transform.position.z, 0.01f, 4.9f);
		Frames(rig, "Update", 300);
		Engine.Near(new Vector3(0f, -2f, 5f), rig.transform.position);
		Engine.Near(Vector3.forward, rig.transform.forward);

		// Within the buffers the anchor stays; Recenter reseeds it.
		target.position = new Vector3(0.5f, 0f, 0f);
		target.rotation = Quaternion.Euler(0f, 10f, 0f);
		Frames(rig, "Update", 300);
		Engine.Near(new Vector3(0f, -2f, 5f), rig.transform.position);
		rig.Recenter();
		Frames(rig, "Update", 300);
		// With yaw 10 that is (0.5 + 5 sin 10°, -2, 5 cos 10°), about (1.37, -2, 4.92).
		Engine.Near(new Vector3(0.5f, -2f, 0f) + target.forward * 5f, rig.transform.position);

		// Past the buffers it follows the target's spot and heading.
		target.position = new Vector3(3f, 0f, 0f);
		target.rotation = Quaternion.Euler(0f, 90f, 0f);
		Frames(rig, "Update", 300);
		Engine.Near(new Vector3(8f, -2f, 0f), rig.transform.position);
	}

	[Fact]
	public void InterpolatedFollowMovesByModeOnly()
	{
		Time.deltaTime = 0.1f;
		foreach (int mode in new[] { 0, 1, 2 })
		{
			var follower = new GameObject("Follower").AddComponent<InterpolatedFollowTransform>();
			follower.Target = Target(new Vector3(10f, 0f, 0f), 90f);
			// The private nested enum is found by name and set from its number 0, 1 or 2.
			Engine.Serialize(follower, "interpolateMode", Enum.ToObject(typeof(InterpolatedFollowTransform).GetNestedType("InterpolateMode", System.Reflection.BindingFlags.NonPublic), mode));
			Frames(follower, "LateUpdate", 1);
			// At speed 8 and delta 0.1 each frame closes 80% of the gap.
			Engine.Near(mode == 1 ? Vector3.zero : new Vector3(8f, 0f, 0f), follower.transform.position);
			// 72.9 rather than 72 fits an 80% normalised blend of quaternions: 0.8 of the way from
			// identity to 90 degrees about y is (0, 0.566, 0, 0.766), and 2 atan(0.566 / 0.766) is
			// 72.9; the assert rounds to one decimal.
			Assert.Equal(mode == 0 ? 0f : 72.9f, Quaternion.Angle(Quaternion.identity, follower.transform.rotation), 1);
		}
	}

	[Fact]
	public void InterpolatedRigidbodyTracksInOneFixedStep()
	{
		Time.fixedDeltaTime = 0.02f;
		var body = new GameObject("Body").AddComponent<Rigidbody>();
		var tracker = body.gameObject.AddComponent<InterpolatedRigidbody>();
		// The stub's default is 7, so the tracker raised it when it was added.
		Assert.Equal(1000f, body.maxAngularVelocity);
		Engine.Serialize(tracker, "target", Target(new Vector3(10f, 0f, 0f), 90f));
		Frames(tracker, "FixedUpdate", 1);
		// Exponential(5, 0.02) is 0.0975: the body is sent 0.975 along in one step of 0.02.
		Engine.Near(new Vector3(48.75f, 0f, 0f), body.velocity);
		// 7.08 fits the same kind of blend: 0.0975 of the way to 90 degrees about y is about 8.1
		// degrees, 0.1417 rad over 0.02 s; a straight 9.75% of 90 degrees would give 7.66.
		Engine.Near(new Vector3(0f, 7.08f, 0f), body.angularVelocity, 0.01f);

		// Flip prevention keeps the previous turn when the axis reverses and the target is past 60 degrees.
		Engine.Serialize(tracker, "useFlipPrevention", true);
		tracker.Track(Vector3.zero, Quaternion.Euler(0f, 90f, 0f));
		tracker.Track(Vector3.zero, Quaternion.Euler(0f, -90f, 0f));
		Assert.True(body.angularVelocity.y > 0f);
		tracker.Track(Vector3.zero, Quaternion.Euler(0f, -50f, 0f));
		// At -50 degrees the target is inside 60, so the reversed turn is taken.
		Assert.True(body.angularVelocity.y < 0f);
	}

	[Fact]
	public void OrbitCameraSitsBehindAndAboveWithClampedPitch()
	{
		Time.deltaTime = 0.01f;
		Transform target = Target(Vector3.zero, 0f);
		var camera = new GameObject("Camera").AddComponent<OrbitCamera>();
		camera.Target = target;
		// Rotate's x is yaw and y is pitch: 9 × cos 30 = 7.794 back along -x, and 9 × sin 30 + 2.5
		// = 7 up.
		camera.Rotate(new Vector2(90f, 30f));
		Frames(camera, "LateUpdate", 1);
		// 9 behind a facing of (0.87, -0.5, 0), then 2.5 up.
		Engine.Near(new Vector3(-7.794f, 7f, 0f), camera.transform.position);

		camera.Rotate(new Vector2(310f, 200f));
		Frames(camera, "LateUpdate", 1);
		// Pitch 30 + 200 is held at 89; yaw reaches 400, the same heading as 40.
		Engine.Near(Quaternion.Euler(89f, 400f, 0f) * Vector3.forward, camera.transform.forward);
		camera.Rotate(new Vector2(0f, -500f));
		Frames(camera, "LateUpdate", 1);
		Engine.Near(Quaternion.Euler(-45f, 400f, 0f) * Vector3.forward, camera.transform.forward);

		// A drop of 5 is first capped to a lag of 3, then eased down.
		camera.Rotate(new Vector2(0f, 45f));
		target.position = new Vector3(0f, -5f, 0f);
		Frames(camera, "LateUpdate", 1);
		// Pitch is back to 0, so the camera aims for 2.5 above the target, y = -2.5; the cap keeps
		// it at most 3 above that, 0.5, and one eased frame of 0.01 takes it only a little lower.
		Assert.InRange(camera.transform.position.y, 0.3f, 0.4999f);
		Frames(camera, "LateUpdate", 1000);
		Assert.Equal(-2.5f, camera.transform.position.y, 2);
	}
}
