// Stand-in for Unity's ConstantForce (the Unity engine cannot run here): pushes its Rigidbody along
// the object's own axes every physics step, as a shot's prefab does to fly.
namespace UnityEngine
{
	public class ConstantForce : Behaviour
	{
		public Vector3 relativeForce;
	}
}
