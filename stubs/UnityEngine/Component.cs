// Stand-in for Unity's Component (the Unity engine cannot run here).
namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get; internal set; }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}
	}
}
