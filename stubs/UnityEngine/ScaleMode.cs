// Stand-in for Unity's ScaleMode (the Unity engine cannot run here): the members that are used.
namespace UnityEngine
{
	public enum ScaleMode { StretchToFill, ScaleToFit }
}
