// Stand-in for Unity's UnityEngine.Object (the Unity engine cannot run here): a name, Instantiate,
// which clones an object with its components and children, and Destroy, done at the end of the frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object Instantiate(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			return Instantiate(original, source.transform.position, source.transform.rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject clone = Engine.Clone(source, map);
			clone.name = source.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.Awake(clone);
			return map[original];
		}

		public static void Destroy(Object obj)
		{
			Engine.Destroy(obj);
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			var found = new List<T>();
			foreach (GameObject go in Engine.live.ToArray())
			{
				if (!go.activeInHierarchy)
				{
					continue;
				}
				if (go is T)
				{
					found.Add(go as T);
				}
				foreach (Component c in go.components)
				{
					if (c is T)
					{
						found.Add(c as T);
					}
				}
			}
			return found.ToArray();
		}

		internal Object ShallowCopy()
		{
			return (Object)MemberwiseClone();
		}
	}
}
