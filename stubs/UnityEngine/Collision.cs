// Stand-in for Unity's Collision (the Unity engine cannot run here): what the other side of a
// contact was, and where they touched.
namespace UnityEngine
{
	public class Collision
	{
		internal Collider collider;
		public ContactPoint[] contacts;

		public Transform transform { get { return collider.transform; } }
	}
}
