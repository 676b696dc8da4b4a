// A stand-in for the Unity engine's immediate-mode GUI: nothing is drawn; each call adds a line to
// the frame's record, and a button is clicked in the frame that button 0 is released, when both
// the press and the release lie in its rectangle.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle { }

	public class GUISkin : Object
	{
		public Font font;
	}

	public static class GUI
	{
		/// <summary>One drawn control: its kind, rectangle, text or texture name, and a toggle's state.</summary>
		public record Line(string Kind, Rect Rect, string Text, bool? On = null)
		{
			public override string ToString() => $"{Kind} {Rect} \"{Text}\"" + (On == null ? "" : On.Value ? " [x]" : " [ ]");
		}

		/// <summary>What the last frame's OnGUI calls drew, in order.</summary>
		public static readonly List<Line> Record = new List<Line>();

		public static GUISkin skin { get; set; }

		internal static void BeginFrame() => Record.Clear();

		static bool Clicked(Rect r)
		{
			if (!Input.GetMouseButtonUp(0)) return false;
			Vector2 press = Input.pressPoint;
			Vector3 release = Input.mousePosition;
			return r.Contains(new Vector2(press.x, Screen.height - press.y)) && r.Contains(new Vector2(release.x, Screen.height - release.y));
		}

		public static void Label(Rect position, string text) => Record.Add(new Line("Label", position, text));
		public static void Label(Rect position, string text, GUIStyle style) => Label(position, text);
		public static void Box(Rect position, string text) => Record.Add(new Line("Box", position, text));
		public static void DrawTexture(Rect position, Texture image) => Record.Add(new Line("Texture", position, image?.name));

		public static bool Button(Rect position, string text)
		{
			Record.Add(new Line("Button", position, text));
			return Clicked(position);
		}

		public static bool Button(Rect position, string text, GUIStyle style) => Button(position, text);
		public static bool Button(Rect position, Texture image) => Button(position, image?.name);
		public static bool Button(Rect position, Texture image, GUIStyle style) => Button(position, image?.name);

		public static bool Toggle(Rect position, bool value, string text)
		{
			if (Clicked(position)) value = !value;
			Record.Add(new Line("Toggle", position, text, value));
			return value;
		}
	}
}
