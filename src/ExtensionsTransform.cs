/*
 * Transform helpers for reparenting with an identity local pose, for uniform scaling, for building
 * a child's relative path and for finding a component on direct children only.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public static class ExtensionsTransform
{
	public static void SetParentZeroed(this Transform transform, Transform parent)
	{
		transform.SetParent(parent);
		transform.localPosition = Vector3.zero;
		transform.localRotation = Quaternion.identity;
		transform.localScale = Vector3.one;
	}

	public static void SetUniformScale(this Transform transform, float scale)
	{
		transform.localScale = new Vector3(scale, scale, scale);
	}

	public static string GetChildPath(this Transform transform, Transform child)
	{
		var children = new List<Transform>(transform.GetComponentsInChildren<Transform>(true));
		// The search includes inactive children, because GetComponentsInChildren is asked to include
		// them.
		if (!children.Contains(child)) return null;

		string path = string.Empty;
		Transform parent = child;
		while (parent != transform)
		{
			// Names are prepended while walking up to this transform, so each one ends with a
			// slash. Child B under A gives "A/B/", and the transform itself gives an empty string.
			path = $"{parent.name}/{path}";
			parent = parent.parent;
		}
		return path;
	}

	public static T GetComponentInImmediateChildren<T>(this Transform transform) where T : Component
	{
		foreach (Transform child in transform)
		{
			T component = child.GetComponent<T>();
			// The first match in child order wins, and the transform's own components are not
			// checked.
			if (component != null) return component;
		}

		return null;
	}
}
