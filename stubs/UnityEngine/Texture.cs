// Stand-in for Unity's Texture (the Unity engine cannot run here): a named blank placeholder.
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
