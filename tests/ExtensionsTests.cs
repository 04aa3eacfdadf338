/*
 * Checks the toolbox's extensions on Rigidbody, Transform and string, and LerpTools.Exponential,
 * against hand-worked numbers on stub objects. The stub Rigidbody has no physics step, so impulses
 * show up at once in velocity and angularVelocity; Ball gives a body at the origin a sphere of the
 * stub's default radius 0.5.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ExtensionsTests
{
	private static Rigidbody Body(Vector3 position)
	{
		var body = new GameObject("Body").AddComponent<Rigidbody>();
		body.position = position;
		return body;
	}

	[Fact]
	public void ImpulsesChangeVelocityAtOnce()
	{
		Rigidbody body = Body(new Vector3(1f, 0f, 0f));
		body.mass = 2f;
		body.inertiaTensor = new Vector3(1f, 2f, 4f);
		body.ApplyImpulse(new Vector3(10f, 0f, 0f));
		// Impulse over mass: 10 / 2 = 5 along x.
		Engine.Near(new Vector3(5f, 0f, 0f), body.velocity);
		body.ApplyTorqueImpulse(new Vector3(4f, 4f, 4f));
		// Each torque axis is divided by its inertia: 4/1, 4/2, 4/4.
		Engine.Near(new Vector3(4f, 2f, 1f), body.angularVelocity);

		// A push at a point adds (point - position) x force; one through the position adds no spin.
		body = Body(new Vector3(1f, 0f, 0f));
		body.ApplyImpulseAtPoint(new Vector3(1f, 0f, 0f), new Vector3(1f, 1f, 0f));
		// Lever (1, 1, 0) - (1, 0, 0) = (0, 1, 0), crossed with force (1, 0, 0), gives (0, 0, -1).
		Engine.Near(new Vector3(0f, 0f, -1f), body.angularVelocity);
		body.ApplyImpulseAtPoint(new Vector3(0f, 3f, 0f), new Vector3(1f, 0f, 0f));
		Engine.Near(new Vector3(0f, 0f, -1f), body.angularVelocity);
		Engine.Near(new Vector3(1f, 3f, 0f), body.velocity);
	}

	[Fact]
	public void ForwardAndSyncFollowThePose()
	{
		Rigidbody body = Body(Vector3.zero);
		body.SyncPositionRotation(new Vector3(1f, 2f, 3f), Quaternion.Euler(0f, 90f, 0f));
		Engine.Near(new Vector3(1f, 2f, 3f), body.transform.position);
		Engine.Near(new Vector3(1f, 0f, 0f), body.Forward());
	}

	private static SphereCollider Ball()
	{
		return Body(Vector3.zero).gameObject.AddComponent<SphereCollider>();
	}

	[Fact]
	public void ExplosionFallsOffFromTheSurfaceAndDrawsAMarker()
	{
		SphereCollider sphere = Ball();
		Rigidbody body = sphere.GetComponent<Rigidbody>();
		TextWriter standardOutput = Console.Out;
		var output = new StringWriter();
		// The stub's Debug.DrawLine writes to standard output, so it is captured here and restored
		// straight after the one call.
		Console.SetOut(output);
		// The surface point is (0, 0, -0.5), 4 from the explosion: with radius 10 the force is scaled by 0.6.
		body.ApplyExplosionImpulse(sphere, 10f, new Vector3(0f, 0f, -4.5f), 10f);
		Console.SetOut(standardOutput);
		// The push runs from the explosion through the centre along +z, 10 × 0.6 = 6 for mass 1,
		// with no lever arm, so no spin.
		Engine.Near(new Vector3(0f, 0f, 6f), body.velocity);
		Engine.Near(Vector3.zero, body.angularVelocity);
		// A red marker of size 1 at the surface point: each axis line runs 0.5 either side of (0,
		// 0, -0.5).
		Assert.Contains("(-0.50, 0.00, -0.50) -> (0.50, 0.00, -0.50) #FF0000", output.ToString());
		Assert.Contains("(0.00, -0.50, -0.50) -> (0.00, 0.50, -0.50) #FF0000", output.ToString());
		Assert.Contains("(0.00, 0.00, -1.00) -> (0.00, 0.00, 0.00) #FF0000", output.ToString());

		// The upward bias bends the push, which then turns the body about its surface point.
		sphere = Ball();
		body = sphere.GetComponent<Rigidbody>();
		body.ApplyExplosionImpulse(sphere, 10f, new Vector3(0f, 0f, -4.5f), 10f, upwardsModifier: 4f);
		// These fit a push aimed from the explosion lowered by 4, (0, -4, -4.5), so along (0, 1,
		// 1)/√2, with the falloff still at distance 4: 6 × 0.7071 = 4.2426; lever (0, 0, -0.5)
		// crossed with it gives 2.1213 about x.
		Engine.Near(new Vector3(0f, 4.2426f, 4.2426f), body.velocity);
		Engine.Near(new Vector3(2.1213f, 0f, 0f), body.angularVelocity);

		sphere = Ball();
		body = sphere.GetComponent<Rigidbody>();
		body.ApplyExplosionImpulse(sphere, 10f, new Vector3(0f, 0f, -20f), 10f);
		// The surface is 19.5 away, past the radius of 10, so nothing is applied.
		Engine.Near(Vector3.zero, body.velocity);
	}

	[Fact]
	public void StringCase()
	{
		Assert.Equal("axc", "abc".ReplaceAtIndex(1, 'x'));
		Assert.Equal("Camel Case String", "camelCaseString".CamalToTitleCase());
		// A space goes only where a lowercase letter meets an uppercase one, so the capital run
		// HTTPS stays joined.
		Assert.Equal("HTTPServer Name", "HTTPServerName".PascalToSentenceCase());
	}

	[Fact]
	public void TransformHelpers()
	{
		Transform root = new GameObject("Root").transform;
		root.position = new Vector3(1f, 2f, 3f);
		root.rotation = Quaternion.Euler(0f, 90f, 0f);
		Transform child = new GameObject("Child").transform;
		child.localPosition = new Vector3(3f, 4f, 5f);
		child.localRotation = Quaternion.Euler(10f, 20f, 30f);
		child.SetUniformScale(2f);
		Engine.Near(new Vector3(2f, 2f, 2f), child.localScale);

		child.SetParentZeroed(root);
		Engine.Near(root.position, child.position);
		Assert.True(Quaternion.Angle(root.rotation, child.rotation) < 0.01f);
		Engine.Near(Vector3.one, child.localScale);

		Transform grandchild = new GameObject("Grandchild").transform;
		grandchild.SetParent(child);
		Assert.Equal("Child/Grandchild/", root.GetChildPath(grandchild));
		child.gameObject.SetActive(false);
		Assert.Equal("Child/Grandchild/", root.GetChildPath(grandchild));
		Assert.Equal("", root.GetChildPath(root));
		// Each name below root is followed by a slash; the path ignores active state, is empty for
		// root itself and null outside it.
		Assert.Null(root.GetChildPath(new GameObject("Stranger").transform));

		// Only direct children are searched: the grandchild's body is skipped, the first sibling's wins.
		grandchild.gameObject.AddComponent<Rigidbody>();
		Assert.Null(root.GetComponentInImmediateChildren<Rigidbody>());
		var first = new GameObject("First").AddComponent<Rigidbody>();
		var second = new GameObject("Second").AddComponent<Rigidbody>();
		first.transform.SetParent(root);
		second.transform.SetParent(root);
		Assert.Same(first, root.GetComponentInImmediateChildren<Rigidbody>());
	}

	[Fact]
	public void ExponentialBlendIsFrameRateIndependent()
	{
		Assert.Equal(0.5f, LerpTools.Exponential(50f, 0.01f), 4);
		float once = LerpTools.Exponential(50f, 0.01f);
		// Closing 0.5 and then half of the remaining 0.5 closes 0.75, which one step of 0.02 must
		// match.
		float twice = once + (1f - once) * once;
		Assert.Equal(LerpTools.Exponential(50f, 0.02f), twice, 4);
	}
}
