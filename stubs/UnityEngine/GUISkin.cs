// Stand-in for Unity's GUISkin (the Unity engine cannot run here): styles looked up by name.
namespace UnityEngine
{
	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle[0];

		public GUIStyle GetStyle(string styleName)
		{
			foreach (GUIStyle style in customStyles)
			{
				if (style.name == styleName)
				{
					return style;
				}
			}
			return null;
		}
	}
}
