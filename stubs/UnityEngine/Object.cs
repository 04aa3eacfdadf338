// Stand-in for the Unity engine: the base of what has a name.
namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
	}
}
