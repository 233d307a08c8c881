// Stand-in for Unity's Application (the Unity engine cannot run here). A level load, by name or by
// build index, ends the current scene at the end of the frame and builds the one the host
// registered with Engine.AddScene.
namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

		public static void LoadLevel(string name) { Engine.pendingLoad = name; }
		public static void LoadLevelAsync(string levelName) { LoadLevel(levelName); }
		public static void LoadLevelAsync(int index) { LoadLevel(Engine.buildOrder[index]); }
	}
}
