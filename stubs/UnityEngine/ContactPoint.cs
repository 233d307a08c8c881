// Stand-in for Unity's ContactPoint (the Unity engine cannot run here).
namespace UnityEngine
{
	public struct ContactPoint
	{
		public Vector3 point;
	}
}
