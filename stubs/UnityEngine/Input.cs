// Stand-in for Unity's Input (the Unity engine cannot run here). The host sets what the player
// does; "down" means pressed now and not at the end of the last frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly HashSet<string> buttons = new HashSet<string>();
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysBefore = new HashSet<KeyCode>();
		static readonly HashSet<int> mouse = new HashSet<int>(), mouseBefore = new HashSet<int>();

		// Pixels from the bottom left of the screen.
		public static Vector3 mousePosition { get; set; }
		public static Vector3 acceleration { get; set; }

		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0f;
		}

		public static bool GetButton(string buttonName) { return buttons.Contains(buttonName); }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key) && !keysBefore.Contains(key); }
		public static bool GetMouseButton(int button) { return mouse.Contains(button); }
		public static bool GetMouseButtonDown(int button) { return mouse.Contains(button) && !mouseBefore.Contains(button); }

		// The host's side: what the player holds.
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
		public static void SetButton(string buttonName, bool held) { Hold(buttons, buttonName, held); }
		public static void SetKey(KeyCode key, bool held) { Hold(keys, key, held); }
		public static void SetMouseButton(int button, bool held) { Hold(mouse, button, held); }

		static void Hold<T>(HashSet<T> set, T item, bool held)
		{
			if (held)
			{
				set.Add(item);
			}
			else
			{
				set.Remove(item);
			}
		}

		internal static void EndFrame()
		{
			keysBefore.Clear();
			keysBefore.UnionWith(keys);
			mouseBefore.Clear();
			mouseBefore.UnionWith(mouse);
		}

		internal static void Reset()
		{
			axes.Clear();
			buttons.Clear();
			keys.Clear();
			mouse.Clear();
			EndFrame();
			mousePosition = Vector3.zero;
			acceleration = Vector3.zero;
		}
	}
}
