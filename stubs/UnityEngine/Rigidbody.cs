// Stand-in for Unity's Rigidbody (the Unity engine cannot run here). Forces gather between physics
// steps; Physics.Simulate integrates them with gravity and drag every fixed step.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public float mass = 1f;
		public float drag;
		public bool useGravity = true;
		public Vector3 velocity;
		Vector3 acceleration;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			acceleration += mode == ForceMode.Force ? force / mass : force;
		}

		// A force along the body's own axes.
		public void AddRelativeForce(float x, float y, float z)
		{
			AddForce(transform.rotation * new Vector3(x, y, z));
		}

		internal void Integrate(float dt)
		{
			velocity += (acceleration + (useGravity ? Physics.gravity : Vector3.zero)) * dt;
			velocity *= Mathf.Clamp01(1f - drag * dt);
			transform.position = transform.position + velocity * dt;
			acceleration = Vector3.zero;
		}
	}
}
