// Stand-in for the Unity engine's immediate-mode GUI and input, headless: GUI calls record what
// they draw for the player's `show`, and the player sets the event, keys, touches and held buttons.
using System.Collections.Generic;

namespace UnityEngine {

	public static class Screen {
		public static int width
		{
			get { return 1280; }
		}

		public static int height
		{
			get { return 720; }
		}
	}

	public enum EventType { MouseDown, MouseUp, Repaint, Used }

	public class Event {
		public EventType type;
		public Vector2 mousePosition;

		public static Event current { get; internal set; }
	}

	public enum FontStyle { Normal }

	public enum TextAnchor { MiddleCenter }

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public int fontSize;
		public TextAnchor alignment;
		public Font font;
		public FontStyle fontStyle;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUISkin : Object {
		public GUIStyle window = new GUIStyle();
	}

	public static class GUI {
		public delegate void WindowFunction(int id);

		internal static readonly List<string> drawn = new List<string>();
		static readonly GUISkin defaultSkin = new GUISkin();
		static GUISkin current;
		static Rect window;

		// Null falls back to the default skin.
		public static GUISkin skin
		{
			get { return current ?? defaultSkin; }
			set { current = value; }
		}

		public static void Label(Rect position, string text, GUIStyle style = null)
		{
			drawn.Add("label " + text);
		}

		// True on the mouse-up inside the button, which uses up the event: no later button sees it.
		public static bool Button(Rect position, string text)
		{
			drawn.Add("button " + new Rect(window.x + position.x, window.y + position.y, position.width, position.height) + " \"" + text + "\"");
			if (Event.current.type != EventType.MouseUp || !position.Contains(Event.current.mousePosition))
			{
				return false;
			}
			Event.current.type = EventType.Used;
			return true;
		}

		// Inside func, rects and the mouse are measured from the window's corner.
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			drawn.Add("window " + clientRect + " \"" + text + "\"");
			Vector2 mouse = Event.current.mousePosition;
			window = clientRect;
			Event.current.mousePosition = new Vector2(mouse.x - clientRect.x, mouse.y - clientRect.y);
			func(id);
			Event.current.mousePosition = mouse;
			window = new Rect();
			return clientRect;
		}
	}

	public enum KeyCode { Escape, Home, Backspace }

	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
		public int fingerId;
		public int tapCount;
	}

	public static class Input {
		internal static readonly HashSet<string> heldButtons = new HashSet<string>();
		internal static KeyCode[] keysDown = new KeyCode[0];

		public static Touch[] touches { get; internal set; } = new Touch[0];

		public static bool GetKeyDown(KeyCode key)
		{
			return System.Array.IndexOf(keysDown, key) >= 0;
		}

		public static bool GetButton(string buttonName)
		{
			return heldButtons.Contains(buttonName);
		}
	}
}
