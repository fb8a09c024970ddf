// Stand-in for the Unity engine (not Unity itself): immediate-mode GUI. What OnGUI draws is kept
// for the host to show, and a button is pressed by the host's touch for the frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle
	{
		public int fontSize;
	}

	public static class GUI
	{
		public static Color contentColor;
		public static readonly List<(Rect rect, string content)> drawn = new List<(Rect, string)>();
		public static Vector2? touch;

		public static void Label(Rect position, string text, GUIStyle style) { drawn.Add((position, text)); }

		public static void Label(Rect position, Texture2D image) { drawn.Add((position, image.name)); }

		public static bool Button(Rect position, Texture2D image, GUIStyle style)
		{
			drawn.Add((position, image.name));
			bool pressed = touch is Vector2 t && t.x >= position.x && t.x < position.x + position.width
				&& t.y >= position.y && t.y < position.y + position.height;
			if (pressed) touch = null;
			return pressed;
		}
	}
}

namespace UnityEngine.UI { }
