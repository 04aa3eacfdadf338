// Stand-in for the Unity engine: the inspector's range for a field, which nothing here reads.
using System;

namespace UnityEngine
{
	public class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max)
		{
		}
	}
}
