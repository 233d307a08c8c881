// Stand-in for Unity's GUIStyle (the Unity engine cannot run here): a named style, no look.
namespace UnityEngine
{
	public class GUIStyle
	{
		static readonly GUIStyle noStyle = new GUIStyle { name = "none" };

		public string name;

		public static GUIStyle none { get { return noStyle; } }
	}
}
