// Stand-in for Unity's immediate-mode GUI and the phone's touch screen and keyboard, not Unity's code:
// each call records what it draws this frame, and a pending tap is taken by the first control drawn
// under its point. Player (Player.cs) sets the tap and types into the keyboard.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor
	{
		LowerCenter
	}

	public class GUIStyle
	{
		public string name;
		public TextAnchor alignment;

		public GUIStyle(string name)
		{
			this.name = name;
		}

		public static implicit operator GUIStyle(string name)
		{
			return new GUIStyle(name);
		}
	}

	/// <summary>
	/// What one GUI call drew: its kind, its label (its text, or its style name where the text is
	/// blank, or a texture's name) and its rect on screen.
	/// </summary>
	public class Drawn
	{
		public string kind, label;
		public Rect rect;
	}

	public static class GUI
	{
		public static GUISkin skin;
		internal static List<Drawn> drawn = new List<Drawn>();
		internal static Vector2? tap;
		static readonly Stack<Vector2> groups = new Stack<Vector2>();
		static Vector2 offset;
		static Vector2 taken;

		internal static void NewFrame()
		{
			drawn = new List<Drawn>();
			groups.Clear();
			offset = new Vector2(0f, 0f);
		}

		static bool Draw(string kind, string label, Rect position, GUIStyle style = null)
		{
			Rect rect = new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
			drawn.Add(new Drawn { kind = kind, label = string.IsNullOrWhiteSpace(label) && style != null ? style.name : label, rect = rect });
			if (kind != "texture" && tap is Vector2 point && rect.Contains(point))
			{
				taken = point;
				tap = null;
				return true;
			}
			return false;
		}

		public static bool Button(Rect position, string text, GUIStyle style = null)
		{
			return Draw("button", text, position, style);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			if (image == null)
			{
				Debug.Log("DrawTexture: no texture at " + position.x + "," + position.y);
			}
			Draw("texture", image == null ? "(none)" : image.name, position);
		}

		public static void BeginGroup(Rect position)
		{
			groups.Push(offset);
			offset = new Vector2(offset.x + position.x, offset.y + position.y);
		}

		public static void EndGroup()
		{
			offset = groups.Pop();
		}

		public static int Toolbar(Rect position, int selected, string[] texts, GUIStyle style)
		{
			return SelectionGrid(position, selected, texts, texts.Length, style);
		}

		public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount, GUIStyle style)
		{
			int rows = (texts.Length + xCount - 1) / xCount;
			float width = position.width / xCount, height = position.height / rows;
			for (int i = 0; i < texts.Length; i++)
			{
				if (Draw("cell", texts[i], new Rect(position.x + i % xCount * width, position.y + i / xCount * height, width, height), style))
				{
					selected = i;
				}
			}
			return selected;
		}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			if (Draw("slider", "horizontalslider", position))
			{
				value = leftValue + (taken.x - offset.x - position.x) / position.width * (rightValue - leftValue);
			}
			return value;
		}
	}

	public enum iPhoneKeyboardType
	{
		NumberPad
	}

	/// <summary>
	/// The phone's keyboard: open, preloaded with text, and not done until the device types into it.
	/// </summary>
	public class iPhoneKeyboard
	{
		internal static iPhoneKeyboard open;
		public string text;
		public bool done;

		public static iPhoneKeyboard Open(string text, iPhoneKeyboardType keyboardType)
		{
			open = new iPhoneKeyboard { text = text };
			return open;
		}
	}
}
