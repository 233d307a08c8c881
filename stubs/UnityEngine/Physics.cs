// Stand-in for Unity's physics (the Unity engine cannot run here): every fixed step the bodies move,
// then boxes that start or stop overlapping send OnTriggerEnter / OnTriggerExit, or OnCollisionEnter
// when neither is a trigger. A pair counts only when one side has a Rigidbody, and the messages go to
// both objects and to the objects whose Rigidbody the colliders belong to.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

		static Dictionary<long, BoxCollider[]> touching = new Dictionary<long, BoxCollider[]>();
		static readonly Dictionary<BoxCollider, int> ids = new Dictionary<BoxCollider, int>();

		// The nearest box along the ray within maxDistance, leaving out boxes the ray starts in.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (BoxCollider box in Boxes())
			{
				Vector3 min = box.min, max = box.max;
				if (Inside(ray.origin, min, max))
				{
					continue;
				}
				float enter = 0f, exit = maxDistance;
				if (Slab(ray.origin.x, ray.direction.x, min.x, max.x, ref enter, ref exit)
					&& Slab(ray.origin.y, ray.direction.y, min.y, max.y, ref enter, ref exit)
					&& Slab(ray.origin.z, ray.direction.z, min.z, max.z, ref enter, ref exit)
					&& enter < nearest)
				{
					nearest = enter;
				}
			}
			if (nearest == float.MaxValue)
			{
				return false;
			}
			// Only distance is filled in by this stub, and only BoxColliders are tested; Unity's
			// RaycastHit also carries the hit point, normal and collider, and Unity's Raycast
			// tests every kind of collider.
			hitInfo.distance = nearest;
			return true;
		}

		static bool Inside(Vector3 p, Vector3 min, Vector3 max)
		{
			return p.x > min.x && p.x < max.x && p.y > min.y && p.y < max.y && p.z > min.z && p.z < max.z;
		}

		static bool Slab(float origin, float direction, float min, float max, ref float enter, ref float exit)
		{
			if (Math.Abs(direction) < 1e-8f)
			{
				return origin >= min && origin <= max;
			}
			float t1 = (min - origin) / direction, t2 = (max - origin) / direction;
			enter = Math.Max(enter, Math.Min(t1, t2));
			exit = Math.Min(exit, Math.Max(t1, t2));
			return enter <= exit;
		}

		static List<BoxCollider> Boxes()
		{
			var boxes = new List<BoxCollider>();
			foreach (GameObject go in Engine.live)
			{
				if (go.activeInHierarchy)
				{
					foreach (Component c in go.components)
					{
						if (c is BoxCollider)
						{
							boxes.Add((BoxCollider)c);
						}
					}
				}
			}
			return boxes;
		}

		internal static void Simulate(float dt)
		{
			foreach (GameObject go in Engine.live.ToArray())
			{
				var body = go.GetComponent<Rigidbody>();
				if (body == null || !go.activeInHierarchy)
				{
					continue;
				}
				var push = go.GetComponent<ConstantForce>();
				if (push != null && push.enabled)
				{
					body.AddForce(go.transform.rotation * push.relativeForce);
				}
				body.Integrate(dt);
			}

			// Sweep along z: boxes sorted by their near end, each compared with those that start
			// before it ends.
			var boxes = new List<KeyValuePair<BoxCollider, Vector3[]>>();
			foreach (BoxCollider box in Boxes())
			{
				boxes.Add(new KeyValuePair<BoxCollider, Vector3[]>(box, new[] { box.min, box.max }));
			}
			boxes.Sort((a, b) => a.Value[0].z.CompareTo(b.Value[0].z));
			var now = new Dictionary<long, BoxCollider[]>();
			for (int i = 0; i < boxes.Count; i++)
			{
				Vector3 aMin = boxes[i].Value[0], aMax = boxes[i].Value[1];
				for (int j = i + 1; j < boxes.Count && boxes[j].Value[0].z <= aMax.z; j++)
				{
					Vector3 bMin = boxes[j].Value[0], bMax = boxes[j].Value[1];
					if (bMin.x > aMax.x || bMax.x < aMin.x || bMin.y > aMax.y || bMax.y < aMin.y)
					{
						continue;
					}
					BoxCollider a = boxes[i].Key, b = boxes[j].Key;
					Rigidbody aBody = a.attachedRigidbody, bBody = b.attachedRigidbody;
					if ((aBody == null && bBody == null) || aBody == bBody)
					{
						continue;
					}
					int aId = Id(a), bId = Id(b);
					now[aId < bId ? (long)aId << 32 | (uint)bId : (long)bId << 32 | (uint)aId] = new[] { a, b };
				}
			}
			foreach (var pair in now)
			{
				if (!touching.ContainsKey(pair.Key))
				{
					Enter(pair.Value[0], pair.Value[1]);
				}
			}
			// Only enter messages and trigger exits are sent here; Unity also sends OnTriggerStay,
			// OnCollisionStay and OnCollisionExit.
			foreach (var pair in touching)
			{
				BoxCollider a = pair.Value[0], b = pair.Value[1];
				if (!now.ContainsKey(pair.Key) && a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy && (a.isTrigger || b.isTrigger))
				{
					Send(a, "OnTriggerExit", b);
					Send(b, "OnTriggerExit", a);
				}
			}
			touching = now;
		}

		static int Id(BoxCollider box)
		{
			int id;
			if (!ids.TryGetValue(box, out id))
			{
				id = ids.Count;
				ids[box] = id;
			}
			return id;
		}

		/// <summary>
		/// This stub only sends messages: bodies keep moving through each other, unlike Unity,
		/// which pushes non-trigger bodies apart. Overlap is tested between axis-aligned boxes, so
		/// an object's rotation is ignored.
		/// </summary>
		static void Enter(BoxCollider a, BoxCollider b)
		{
			if (a.isTrigger || b.isTrigger)
			{
				Send(a, "OnTriggerEnter", b);
				Send(b, "OnTriggerEnter", a);
				return;
			}
			// One contact, at the middle of the overlap.
			Vector3 min = new Vector3(Math.Max(a.min.x, b.min.x), Math.Max(a.min.y, b.min.y), Math.Max(a.min.z, b.min.z));
			Vector3 max = new Vector3(Math.Min(a.max.x, b.max.x), Math.Min(a.max.y, b.max.y), Math.Min(a.max.z, b.max.z));
			var contacts = new[] { new ContactPoint { point = (min + max) / 2f } };
			Send(a, "OnCollisionEnter", new Collision { collider = b, contacts = contacts });
			Send(b, "OnCollisionEnter", new Collision { collider = a, contacts = contacts });
		}

		static void Send(Collider to, string message, object argument)
		{
			Engine.Send(to.gameObject, message, argument);
			Rigidbody body = to.attachedRigidbody;
			if (body != null && body.gameObject != to.gameObject)
			{
				Engine.Send(body.gameObject, message, argument);
			}
		}

		internal static void Reset()
		{
			touching.Clear();
			ids.Clear();
		}
	}
}
