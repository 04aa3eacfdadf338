/*
 * Drives a Rigidbody toward a target pose through velocities rather than by setting its pose. Each
 * physics step it computes an exponentially smoothed next pose, then sets linear and angular
 * velocity so the body reaches that pose in one fixed step. FixedUpdate feeds the serialized
 * target into Track, which can also be called directly with any pose. Optional flip prevention
 * keeps turning the same way when the step's axis reverses while the target is still far off.
 */
using UnityEngine;

namespace Toolbox
{
	public class InterpolatedRigidbody : MonoBehaviour
	{
		[SerializeField]
		private Transform target;

		[SerializeField]
		private float translationSpeed = 5f;

		[SerializeField]
		private float rotationSpeed = 5f;

		[SerializeField]
		[Range(0, 180)]
		[Tooltip("If the current rotation motion switches direction, and the target rotation is greaterthan this angle away, the direction switch will be ignored and the rigidbody will continue to rotate alongits current direction.")]
		private int flipPreventionAngleThreshold = 60;

		[SerializeField]
		private bool useFlipPrevention;

		private Rigidbody rb;

		private Vector3 previousRotationAxis
		{
			get;
			set;
		}

		private void Awake()
		{
			rb = GetComponent<Rigidbody>();
			// Raised so the angular velocity Track sets for a large one-step turn isn't clipped.
			rb.maxAngularVelocity = 1000f;
		}

		public void FixedUpdate()
		{
			if (target != null)
			{
				Track(target.position, target.rotation);
			}
		}

		public void Track(Vector3 position, Quaternion rotation)
		{
			Vector3 nextPosition = Vector3.Lerp(rb.position, position, LerpTools.Exponential(translationSpeed, Time.fixedDeltaTime));
			rb.velocity = (nextPosition - rb.position) / Time.fixedDeltaTime;
			// The lerped rotation times the inverse of the current one gives the turn to apply
			// this step.
			Quaternion rotationStep = Quaternion.LerpUnclamped(rb.rotation, rotation, LerpTools.Exponential(rotationSpeed, Time.fixedDeltaTime)) * Quaternion.Inverse(rb.rotation);
			rotationStep.ToAngleAxis(out var angle, out var axis);
			if (useFlipPrevention)
			{
				float angleToTarget = Quaternion.Angle(rb.rotation, rotation);
				if (Vector3.Dot(axis, previousRotationAxis) < 0f && angleToTarget > flipPreventionAngleThreshold)
				{
					// A negated fraction takes the step away from the target, reversing the turn's
					// direction.
					rotationStep = Quaternion.LerpUnclamped(rb.rotation, rotation, -1f * LerpTools.Exponential(rotationSpeed, Time.fixedDeltaTime)) * Quaternion.Inverse(rb.rotation);
					rotationStep.ToAngleAxis(out angle, out axis);
				}
				// Updated only while flip prevention is on.
				previousRotationAxis = axis;
			}
			// ToAngleAxis returns degrees; Deg2Rad turns them into radians per second.
			rb.angularVelocity = Mathf.Deg2Rad * angle / Time.fixedDeltaTime * axis.normalized;
		}
	}
}
