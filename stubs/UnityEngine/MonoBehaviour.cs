// Stand-in for the Unity engine: the base of script components.
namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
	}
}
