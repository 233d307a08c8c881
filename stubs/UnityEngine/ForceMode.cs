// Stand-in for Unity's ForceMode (the Unity engine cannot run here): the members that are used.
namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration }
}
