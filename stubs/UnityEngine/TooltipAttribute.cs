// Stand-in for the Unity engine: the inspector's tooltip for a field, which nothing here reads.
using System;

namespace UnityEngine
{
	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string tooltip)
		{
		}
	}
}
