// Stand-in for the Unity engine: a part of a GameObject.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name
		{
			get => gameObject.name;
			set => gameObject.name = value;
		}

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		// This object's and every descendant's, depth first, this object first; an inactive object's and
		// its descendants' only when includeInactive is set.
		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			var found = new List<T>();
			if (!includeInactive && !gameObject.activeSelf) return found.ToArray();
			found.AddRange(gameObject.components.OfType<T>());
			foreach (Transform child in transform)
			{
				found.AddRange(child.GetComponentsInChildren<T>(includeInactive));
			}
			return found.ToArray();
		}
	}
}
