// Stand-in for Unity's Time (the Unity engine cannot run here). The loop in Engine sets the clock;
// timeScale 0 stops game time.
namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float fixedDeltaTime { get; internal set; } = 0.02f;
		public static float timeScale { get; set; } = 1f;
	}
}
