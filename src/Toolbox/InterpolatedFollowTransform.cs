/*
 * Each LateUpdate, eases this object's position, rotation or both toward Target by a fraction
 * equal to speed times frame time.
 */
using UnityEngine;

namespace Toolbox
{
	public class InterpolatedFollowTransform : MonoBehaviour
	{
		private enum InterpolateMode
		{
			Position,
			Rotation,
			Both
		}

		public Transform Target;

		[SerializeField]
		private InterpolateMode interpolateMode;

		[SerializeField]
		private float positionSpeed = 8f;

		[SerializeField]
		private float rotationSpeed = 8f;

		private void LateUpdate()
		{
			if (interpolateMode == InterpolateMode.Position || interpolateMode == InterpolateMode.Both)
			{
				// Lerp clamps the fraction to 1, so once positionSpeed * deltaTime reaches 1 (8 at
				// 0.125 s frames) the object snaps onto Target.
				transform.position = Vector3.Lerp(transform.position, Target.position, positionSpeed * Time.deltaTime);
			}
			if (interpolateMode == InterpolateMode.Rotation || interpolateMode == InterpolateMode.Both)
			{
				transform.rotation = Quaternion.Lerp(transform.rotation, Target.rotation, rotationSpeed * Time.deltaTime);
			}
		}
	}
}
