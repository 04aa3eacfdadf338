/*
 * Extension methods that change a rigidbody's motion at once by writing velocity and angular
 * velocity rather than queuing forces. The point and explosion variants reduce to a linear impulse
 * plus a torque impulse.
 */
using UnityEngine;

public static class ExtensionsRigidbody
{
    public static Vector3 Forward(this Rigidbody rb)
    {
        return (rb.rotation * Vector3.forward).normalized;
    }

    // https://stackoverflow.com/questions/49803803/cannot-predict-next-position-of-rigidbody-when-setting-its-position-in-controll
    public static void SyncPositionRotation(this Rigidbody rb, Vector3 position, Quaternion rotation){
        rb.position = position;
        rb.rotation = rotation;
        // Writing the transform as well makes the new pose visible to code that reads the
        // transform before the next physics step.
        rb.transform.position = position;
        rb.transform.rotation = rotation;
    }

    // https://docs.unity3d.com/ScriptReference/Rigidbody.AddForce.html
    public static void ApplyImpulse(this Rigidbody rb, Vector3 force)
	{
		rb.WakeUp();
		// Impulse divided by mass is the velocity change, so a force of (0,10,0) on a mass of 2
		// adds 5 upward at once.
		rb.velocity += force / rb.mass;
	}
	
	// https://docs.unity3d.com/ScriptReference/Rigidbody.AddTorque.html
	public static void ApplyTorqueImpulse(this Rigidbody rb, Vector3 torque)
	{
		rb.WakeUp();
		// Each component is divided by the matching inertia tensor entry to turn the torque into a
		// change of angular velocity.
		torque.x /= rb.inertiaTensor.x;
		torque.y /= rb.inertiaTensor.y;
		torque.z /= rb.inertiaTensor.z;
		rb.angularVelocity += torque;
	}

	public static void ApplyImpulseAtPoint(this Rigidbody rb, Vector3 force, Vector3 position)
	{
		rb.ApplyImpulse(force);
		// The torque is the lever arm from the body's position to the point, crossed with the
		// force.
		var torque = Vector3.Cross(position - rb.position, force);
		rb.ApplyTorqueImpulse(torque);
	}

	// https://docs.unity3d.com/ScriptReference/Rigidbody.AddExplosionForce.html
	public static void ApplyExplosionImpulse(this Rigidbody rb, Collider collider, float force, Vector3 explosionPosition, float explosionRadius, float upwardsModifier = 0f)
	{
		Vector3 explosionPositionOnSurface = collider.ClosestPoint(explosionPosition);
		Vector3 explosionDir = explosionPositionOnSurface - explosionPosition;

		DebugDraw.DrawMarker(explosionPositionOnSurface, 1f, Color.red, duration: 0f);
		Debug.DrawLine(explosionPosition, explosionPositionOnSurface, Color.yellow);

		// Falloff is linear from the collider surface. A radius of 10 and a distance of 4 give
		// 0.6, and any distance at or past the radius gives 0.
		float explosionDistCoefficient = 1f - Mathf.Clamp01(explosionDir.magnitude / explosionRadius);
		force *= explosionDistCoefficient;
		explosionDir += Vector3.up * upwardsModifier;
		rb.ApplyImpulseAtPoint(explosionDir.normalized * force, explosionPositionOnSurface);
	}
}
