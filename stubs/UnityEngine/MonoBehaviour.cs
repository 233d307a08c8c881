// Stand-in for Unity's MonoBehaviour (the Unity engine cannot run here). Engine calls its messages
// by name; coroutines run in Engine's loop.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var coroutine = new Coroutine(this, routine);
			if (coroutine.Step())
			{
				Engine.coroutines.Add(coroutine);
			}
			return coroutine;
		}
	}
}
