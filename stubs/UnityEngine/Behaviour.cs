// Stand-in for Unity's Behaviour (the Unity engine cannot run here): a disabled behaviour gets no
// Start, Update, FixedUpdate, LateUpdate or OnGUI.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		public bool enabled = true;
	}
}
