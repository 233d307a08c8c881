// Stand-in for Unity's RuntimePlatform (the Unity engine cannot run here): the members that are used.
namespace UnityEngine
{
	public enum RuntimePlatform { Android = 11, LinuxPlayer = 13 }
}
