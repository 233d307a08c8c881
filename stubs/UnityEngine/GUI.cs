// Stand-in for Unity's immediate-mode GUI (the Unity engine cannot run here). Nothing is rendered:
// what each frame draws is kept in drawn, so a run can list the screen. A button is clicked in the
// frame the mouse goes down inside it, and one click serves one button; a repeat button is true
// while the mouse is held inside it.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public class Item
		{
			public string kind;
			public Rect position;
			public string content;
		}

		public static readonly List<Item> drawn = new List<Item>();
		static bool clickUsed;

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("Button", position, text == string.Empty ? style.name : text);
			return Clicked(position);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			Draw("Button", position, image.name);
			return Clicked(position);
		}

		public static bool RepeatButton(Rect position, string text, GUIStyle style)
		{
			Draw("RepeatButton", position, style.name);
			return Input.GetMouseButton(0) && position.Contains(Pointer());
		}

		public static void Box(Rect position, string text, GUIStyle style) { Draw("Box", position, style.name); }
		public static void Label(Rect position, string text, GUIStyle style) { Draw("Label", position, text); }
		public static void DrawTexture(Rect position, Texture image) { Draw("DrawTexture", position, image.name); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { DrawTexture(position, image); }

		static void Draw(string kind, Rect position, string content)
		{
			drawn.Add(new Item { kind = kind, position = position, content = content });
		}

		// The mouse in GUI coordinates, y from the top.
		static Vector2 Pointer()
		{
			return new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		}

		static bool Clicked(Rect position)
		{
			if (clickUsed || !Input.GetMouseButtonDown(0) || !position.Contains(Pointer()))
			{
				return false;
			}
			clickUsed = true;
			return true;
		}

		internal static void BeginFrame()
		{
			drawn.Clear();
			clickUsed = false;
		}
	}
}
