// Stand-in for Unity's Collider (the Unity engine cannot run here).
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;

		// The Rigidbody on this object or the nearest parent: the body the collider belongs to.
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody body = t.GetComponent<Rigidbody>();
					if (body != null)
					{
						return body;
					}
				}
				return null;
			}
		}
	}
}
