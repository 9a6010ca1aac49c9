// Stand-in for the Unity engine: immediate-mode GUI with no renderer. It keeps what was drawn this
// frame for the host to print, and answers buttons from the frame's click. It is not Unity's code.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString () {
			return string.Format(CultureInfo.InvariantCulture, "(x {0:F1}, y {1:F1}, {2:F1} x {3:F1})", x, y, width, height);
		}
	}

	public class Texture : Object {
	}

	public class Texture2D : Texture {
		public int width, height;

		public Texture2D (int width, int height) {
			this.width = width;
			this.height = height;
		}
	}

	public class GUIStyleState {
		public Texture2D background;
	}

	public class GUIStyle {
		public string name;
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
	}

	public static class GUI {
		// What was drawn this frame, in order: the texture's or the button style's name, and where.
		public static readonly List<(string name, Rect rect)> drawn = new List<(string, Rect)>();
		// The frame's press, in GUI points from the top-left, until a button takes it.
		public static Vector2? click;

		public static void DrawTexture (Rect position, Texture image) {
			drawn.Add((image.name, position));
		}

		public static bool Button (Rect position, string text, GUIStyle style) {
			drawn.Add((style.name, position));
			if (click == null || !position.Contains(click.Value)) return false;
			click = null;
			return true;
		}
	}
}
