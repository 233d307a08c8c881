// Stand-in for Unity's GameObject (the Unity engine cannot run here). A new object is live in the
// current scene; the host keeps prefabs out of it with Engine.Prefab.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed, inScene = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			transform.transform = transform;
			components.Add(transform);
			Engine.live.Add(this);
		}

		public Transform transform { get; private set; }

		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			component.transform = transform;
			components.Add(component);
			Engine.Awake(this);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
			{
				if (c is T)
				{
					return c as T;
				}
			}
			return null;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			Engine.Awake(this);
		}

		/// <summary>
		/// A tag that no live object carries gives null here, even one never defined; Unity throws
		/// for a tag that is not defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in Engine.live)
			{
				if (go.tag == tag && go.activeInHierarchy)
				{
					return go;
				}
			}
			return null;
		}
	}
}
