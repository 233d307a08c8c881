// Stand-in for Unity's WaitForSeconds (the Unity engine cannot run here), in scaled game time.
namespace UnityEngine
{
	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
