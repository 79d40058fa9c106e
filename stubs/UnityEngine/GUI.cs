// A plain stand-in for the Unity engine (immediate-mode GUI, textures and Resources). Nothing is drawn:
// each call is recorded for the host, and a button is pressed by the frame's click.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class GUIStyle
	{
		public string name = "";
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	/// <summary>One GUI call of the last frame, in GUI coordinates (top left is 0,0).</summary>
	public class Drawn
	{
		public string kind, content, style;
		public Rect rect;

		public override string ToString() => $"{kind} {rect} {content}" + (string.IsNullOrEmpty(style) ? "" : $" [{style}]");
	}

	public static class GUI
	{
		internal static readonly List<Drawn> drawn = new List<Drawn>();
		internal static Vector2? click;

		public static GUISkin skin { get; set; }

		static void Record(string kind, Rect rect, string content, GUIStyle style) =>
			drawn.Add(new Drawn { kind = kind, rect = rect, content = content, style = style?.name });

		public static void DrawTexture(Rect position, Texture image) => Record("texture", position, image?.name ?? "(none)", null);

		public static void Label(Rect position, string text, GUIStyle style) => Record("label", position, $"\"{text}\"", style);

		public static bool Button(Rect position, string text, GUIStyle style) => Press(position, $"\"{text}\"", style);
		public static bool Button(Rect position, Texture image, GUIStyle style) => Press(position, image?.name ?? "(none)", style);

		/// <summary>True in the frame whose click lies in the rect; the first button drawn there uses
		/// the click, as Unity's GUI uses the event.</summary>
		static bool Press(Rect position, string content, GUIStyle style)
		{
			Record("button", position, content, style);
			bool pressed = click.HasValue && position.Contains(click.Value);
			if (pressed)
				click = null;
			return pressed;
		}
	}

	public static class Resources
	{
		/// <summary>The placeholder image of that name in the Resources folder beside the build, or null.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			return File.Exists(file) ? new Texture2D(1, 1) { name = path } : null;
		}
	}
}
