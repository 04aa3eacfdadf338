// Stand-in for the Unity engine: marks a private field the serializer fills.
using System;

namespace UnityEngine
{
	public class SerializeField : Attribute
	{
	}
}
