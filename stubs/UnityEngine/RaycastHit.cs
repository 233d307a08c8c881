// Stand-in for Unity's RaycastHit (the Unity engine cannot run here).
namespace UnityEngine
{
	public struct RaycastHit
	{
		public float distance;
	}
}
