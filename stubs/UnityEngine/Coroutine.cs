// Stand-in for Unity's Coroutine (the Unity engine cannot run here): steps its routine when the
// WaitForSeconds it yielded has passed in game time, or the next frame after a null.
using System.Collections;

namespace UnityEngine
{
	public class Coroutine
	{
		internal readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		float resumeAt;
		int resumeFrame;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		internal bool ready { get { return Engine.frameCount >= resumeFrame && Time.time >= resumeAt; } }

		// Runs to the next yield; false once the routine is over.
		internal bool Step()
		{
			if (!routine.MoveNext())
			{
				return false;
			}
			var wait = routine.Current as WaitForSeconds;
			resumeAt = wait != null ? Time.time + wait.seconds : Time.time;
			resumeFrame = Engine.frameCount + 1;
			return true;
		}
	}
}
