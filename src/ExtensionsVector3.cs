using UnityEngine;

public static class ExtensionsVector3
{
	public static Vector3 PlanarXZ(this Vector3 vector)
	{
		// Only y is dropped; the caller normalises the result and checks it for zero.
		return new Vector3(vector.x, 0f, vector.z);
	}
}
