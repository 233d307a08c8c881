// Stand-in for the Unity player itself (the Unity engine cannot run here): the host's side of the
// engine. The host registers its scenes in build order, keeps prefabs out of the scene, loads a scene
// and runs frames. A frame runs Start for new behaviours, FixedUpdate and physics every 0.02 s of
// game time, Update, coroutines, LateUpdate and OnGUI, then the destroys and a pending level load.
// As in Unity, an exception in a script is reported and the frame goes on.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> live = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<string> buildOrder = new List<string>();
		internal static string pendingLoad;
		internal static int frameCount;

		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static readonly HashSet<string> reported = new HashSet<string>();
		static bool loading;
		static double clock, fixedClock;

		// The next build index is the scene's.
		public static void AddScene(string name, Action build)
		{
			scenes[name] = build;
			buildOrder.Add(name);
		}

		// Takes an object and its children out of the scene: an asset to Instantiate from.
		public static GameObject Prefab(GameObject go)
		{
			go.inScene = false;
			live.Remove(go);
			foreach (Transform child in go.transform.children)
			{
				Prefab(child.gameObject);
			}
			return go;
		}

		// Ends the current scene and builds the named one now; Awake runs once it is built.
		public static void LoadLevel(string name)
		{
			Clear();
			loading = true;
			try
			{
				scenes[name]();
			}
			finally
			{
				loading = false;
			}
			Application.loadedLevelName = name;
			foreach (GameObject go in live.ToArray())
			{
				Awake(go);
			}
		}

		public static void Frame(float dt = 0.02f)
		{
			frameCount++;
			RunStarts();
			clock += dt * Time.timeScale;
			while (fixedClock + Time.fixedDeltaTime <= clock + 1e-6)
			{
				fixedClock += Time.fixedDeltaTime;
				Time.time = (float)fixedClock;
				Time.deltaTime = Time.fixedDeltaTime;
				Call("FixedUpdate");
				Physics.Simulate(Time.fixedDeltaTime);
				Flush();
			}
			Time.time = (float)clock;
			Time.deltaTime = dt * Time.timeScale;
			RunStarts();
			Call("Update");
			foreach (Coroutine c in coroutines.ToArray())
			{
				GameObject owner = c.owner.gameObject;
				if (owner.destroyed || !owner.activeInHierarchy)
				{
					c.done = true;
				}
				else if (c.ready)
				{
					c.done = !Step(c);
				}
			}
			coroutines.RemoveAll(c => c.done);
			Call("LateUpdate");
			GUI.BeginFrame();
			Call("OnGUI");
			Flush();
			Input.EndFrame();
			if (pendingLoad != null)
			{
				LoadLevel(pendingLoad);
			}
		}

		// Clears everything the stand-in keeps, for a run that starts afresh.
		public static void Reset()
		{
			Clear();
			scenes.Clear();
			buildOrder.Clear();
			PlayerPrefs.ints.Clear();
			Input.Reset();
			GUI.BeginFrame();
			clock = fixedClock = 0;
			Time.time = Time.deltaTime = 0f;
			Time.timeScale = 1f;
			Application.loadedLevelName = null;
			Application.platform = RuntimePlatform.LinuxPlayer;
			Screen.width = 1280;
			Screen.height = 720;
		}

		static void Clear()
		{
			foreach (GameObject go in live)
			{
				go.destroyed = true;
			}
			live.Clear();
			coroutines.Clear();
			doomed.Clear();
			Physics.Reset();
			pendingLoad = null;
		}

		internal static void Awake(GameObject go)
		{
			if (loading || !go.inScene || !go.activeInHierarchy)
			{
				return;
			}
			foreach (Component c in go.components.ToArray())
			{
				var behaviour = c as MonoBehaviour;
				if (behaviour != null && !behaviour.awoken)
				{
					behaviour.awoken = true;
					Invoke(behaviour, "Awake", null);
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				Awake(child.gameObject);
			}
		}

		static void RunStarts()
		{
			foreach (GameObject go in live.ToArray())
			{
				for (int i = 0; i < go.components.Count && go.activeInHierarchy; i++)
				{
					var behaviour = go.components[i] as MonoBehaviour;
					if (behaviour != null && behaviour.enabled && behaviour.awoken && !behaviour.started)
					{
						behaviour.started = true;
						Invoke(behaviour, "Start", null);
					}
				}
			}
		}

		static void Call(string message)
		{
			foreach (GameObject go in live.ToArray())
			{
				for (int i = 0; i < go.components.Count && go.activeInHierarchy; i++)
				{
					var behaviour = go.components[i] as MonoBehaviour;
					if (behaviour != null && behaviour.enabled && behaviour.started)
					{
						Invoke(behaviour, message, null);
					}
				}
			}
		}

		// A physics message goes to every script on the object, enabled or not, as in Unity.
		internal static void Send(GameObject go, string message, object argument)
		{
			for (int i = 0; i < go.components.Count && go.activeInHierarchy; i++)
			{
				var behaviour = go.components[i] as MonoBehaviour;
				if (behaviour != null)
				{
					Invoke(behaviour, message, argument);
				}
			}
		}

		static void Invoke(MonoBehaviour behaviour, string message, object argument)
		{
			Type type = behaviour.GetType();
			string key = type.FullName + "." + message;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[key] = method;
			}
			if (method == null)
			{
				return;
			}
			try
			{
				method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
			}
		}

		static bool Step(Coroutine c)
		{
			try
			{
				return c.Step();
			}
			catch (Exception e)
			{
				Report(e);
				return false;
			}
		}

		static void Report(Exception e)
		{
			string where = e.GetType().Name + ": " + e.Message + e.StackTrace.Split('\n')[0];
			if (reported.Add(where))
			{
				Console.Error.WriteLine(where);
			}
		}

		internal static void Destroy(Object obj)
		{
			doomed.Add(obj);
		}

		static void Flush()
		{
			foreach (Object obj in doomed.ToArray())
			{
				var go = obj as GameObject;
				if (go != null)
				{
					if (go.transform.parent != null)
					{
						go.transform.parent.children.Remove(go.transform);
					}
					Kill(go);
				}
				else
				{
					((Component)obj).gameObject.components.Remove((Component)obj);
				}
			}
			doomed.Clear();
		}

		static void Kill(GameObject go)
		{
			go.destroyed = true;
			live.Remove(go);
			foreach (Transform child in go.transform.children)
			{
				Kill(child.gameObject);
			}
		}

		// Copies an object, its components and its children; references that point inside the
		// original point at the copies.
		internal static GameObject Clone(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject root = CloneTree(source, null, map);
			foreach (Object copy in map.Values)
			{
				if (copy is Component && !(copy is Transform))
				{
					for (Type t = copy.GetType(); t != typeof(Component); t = t.BaseType)
					{
						foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						{
							var value = field.GetValue(copy) as Object;
							Object mapped;
							if (value != null && map.TryGetValue(value, out mapped))
							{
								field.SetValue(copy, mapped);
							}
						}
					}
				}
			}
			return root;
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
			go.transform.parent = parent;
			go.transform.CopyLocal(source.transform);
			map[source] = go;
			map[source.transform] = go.transform;
			foreach (Component c in source.components)
			{
				if (c is Transform)
				{
					continue;
				}
				var copy = (Component)c.ShallowCopy();
				copy.gameObject = go;
				copy.transform = go.transform;
				var behaviour = copy as MonoBehaviour;
				if (behaviour != null)
				{
					behaviour.awoken = false;
					behaviour.started = false;
				}
				go.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in source.transform.children)
			{
				CloneTree(child.gameObject, go.transform, map);
			}
			return go;
		}
	}
}
