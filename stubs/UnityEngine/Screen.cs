// Stand-in for Unity's Screen (the Unity engine cannot run here): the host sets the size.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
	}
}
