// Stand-in for the Unity engine: there is no UI to ray-cast, so the host says whether the pointer is
// over it.
namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour
	{
		public static EventSystem current { get; set; }

		public bool pointerOverGameObject;

		private void OnEnable()
		{
			current = this;
		}

		public bool IsPointerOverGameObject() => pointerOverGameObject;
	}
}
