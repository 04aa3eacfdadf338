/*
 * Keeps this object at a point ahead of a target, offset vertically, and moves it only when the
 * target has moved or turned past a buffer. OnEnable, the Target setter and Recenter snapshot the
 * target's position and PlanarXZ forward. Update replaces each snapshot only once the live value
 * drifts past its threshold, then smoothly damps toward the offset point and faces away from the
 * buffered position.
 */
using UnityEngine;

namespace Toolbox
{
	public class BufferedCenteringTransform : MonoBehaviour
	{
		[SerializeField]
		private Transform target;

		[SerializeField]
		private float forwardOffset = 5f;

		[SerializeField]
		private float verticalOffset = -2f;

		[SerializeField]
		private float targetDistanceBuffer;

		[SerializeField]
		private float smoothTime = 1f;

		[SerializeField]
		private float targetAngleBuffer = 15f;

		private Vector3 bufferedTargetPosition;

		private Vector3 bufferedTargetForward;

		private Vector3 velocity;

		public Transform Target
		{
			get
			{
				return target;
			}
			set
			{
				target = value;
				// Re-snapshots so a new target doesn't start from the old target's buffered pose.
				OnEnable();
			}
		}

		private void OnEnable()
		{
			if (target != null)
			{
				bufferedTargetPosition = target.position;
				bufferedTargetForward = target.forward.PlanarXZ();
			}
		}

		private void Update()
		{
			if (target == null)
			{
				return;
			}
			if (Vector3.Distance(target.position, bufferedTargetPosition) > targetDistanceBuffer)
			{
				bufferedTargetPosition = target.position;
			}
			if (Vector3.Angle(target.forward.PlanarXZ(), bufferedTargetForward) > targetAngleBuffer)
			{
				bufferedTargetForward = target.forward.PlanarXZ();
			}
			Vector3 desiredPosition = bufferedTargetPosition + bufferedTargetForward.normalized * forwardOffset + Vector3.up * verticalOffset;
			// Unscaled delta time keeps the follow moving even when Time.timeScale is zero.
			transform.position = Vector3.SmoothDamp(transform.position, desiredPosition, ref velocity, smoothTime, float.PositiveInfinity, Time.unscaledDeltaTime);
			Vector3 planarOffset = (transform.position - bufferedTargetPosition).PlanarXZ();
			// LookRotation is skipped for a zero offset, which occurs when the object sits
			// straight above or below the buffered position.
			if (planarOffset != Vector3.zero)
			{
				transform.rotation = Quaternion.LookRotation(planarOffset);
			}
		}

		public void Recenter()
		{
			// Needs a non-null target, unlike Update.
			bufferedTargetPosition = target.position;
			bufferedTargetForward = target.forward.PlanarXZ();
		}
	}
}
