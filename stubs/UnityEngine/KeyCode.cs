// Stand-in for Unity's KeyCode (the Unity engine cannot run here): the members that are used.
namespace UnityEngine
{
	public enum KeyCode { Escape = 27 }
}
