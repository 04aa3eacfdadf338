/*
 * Orbits this camera around Target. Rotate accumulates yaw in x and pitch in y, clamping pitch.
 * Resolve turns these into a rotation and places the camera distance behind and height above a
 * tracked point. That point copies the target's horizontal position at once but smooths its
 * height. Resolve runs in LateUpdate unless autoResolveInLateUpdate is off.
 */
using UnityEngine;

namespace Toolbox
{
	public class OrbitCamera : MonoBehaviour
	{
		private Vector2 currentRotation;

		[SerializeField]
		private float height = 2.5f;

		[SerializeField]
		private float distance = 9f;

		[SerializeField]
		private Transform target;

		[SerializeField]
		private float maxYRotation = 89f;

		[SerializeField]
		private float minYRotation = -45f;

		[SerializeField]
		private bool autoResolveInLateUpdate = true;

		public Transform Target
		{
			get
			{
				return target;
			}
			set
			{
				target = value;
			}
		}

		[SerializeField]
		private float yFollowTime = 0.5f;

		[SerializeField]
		private float maxYDistance = 3f;

		private float yVelocity;

		private Vector3 targetPosition;

		private Vector3 orbitalPosition;

		public void Rotate(Vector2 delta)
		{
			currentRotation += delta;
			currentRotation.y = Mathf.Clamp(currentRotation.y, minYRotation, maxYRotation);
		}

		private void LateUpdate()
		{
			if (Target != null && autoResolveInLateUpdate)
			{
				Resolve();
			}
		}

		protected void Resolve()
		{
			transform.rotation = Quaternion.Euler(currentRotation.y, currentRotation.x, 0f);
			orbitalPosition = -transform.forward * distance + Vector3.up * height;
			targetPosition.x = Target.position.x;
			targetPosition.z = Target.position.z;
			float yOffset = targetPosition.y - Target.position.y;
			// Caps the height lag: with maxYDistance 3, tracked y 10 and target y 5, the offset of
			// 5 pulls y to 8 before smoothing.
			if (Mathf.Abs(yOffset) > maxYDistance)
			{
				targetPosition.y = Target.position.y + Mathf.Sign(yOffset) * maxYDistance;
			}
			targetPosition.y = Mathf.SmoothDamp(targetPosition.y, Target.position.y, ref yVelocity, yFollowTime);
			transform.position = targetPosition + orbitalPosition;
		}
	}
}
