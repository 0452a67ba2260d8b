// Stands in for the Unity engine: the immediate-mode GUI of the debug screens. Nothing is drawn: each pass records the controls it shows (Engine.GuiShown), and a tap released on a control presses it.
using System.Collections.Generic;
using UnityEngine.Hosting;

namespace UnityEngine
{
	public class GUIStyle
	{
		/// <summary>0 means the default size, 12.</summary>
		public int fontSize { get; set; }

		/// <summary>The size of one line of the text: half the font size wide per character, 1.2 times it high.</summary>
		public Vector2 CalcSize(GUIContent content)
		{
			float size = fontSize > 0 ? fontSize : 12;
			return new Vector2((content.text ?? string.Empty).Length * size * 0.5f, size * 1.2f);
		}
	}

	public class GUIContent
	{
		public GUIContent(string text)
		{
			this.text = text;
		}

		public string text { get; set; }
	}

	public class GUISkin : Object
	{
		GUIStyle m_button, m_toggle, m_label;

		/// <summary>A skin loaded as a blank placeholder still has its styles.</summary>
		public GUIStyle button { get { return m_button ?? (m_button = new GUIStyle()); } set { m_button = value; } }
		public GUIStyle toggle { get { return m_toggle ?? (m_toggle = new GUIStyle()); } set { m_toggle = value; } }
		public GUIStyle label { get { return m_label ?? (m_label = new GUIStyle()); } set { m_label = value; } }
	}

	public enum EventType
	{
		Repaint = 7,
	}

	/// <summary>The GUI event OnGUI is running for. Here each frame's one GUI pass is its repaint.</summary>
	public class Event
	{
		public static Event current { get; } = new Event();

		public EventType type { get { return EventType.Repaint; } }
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		static GUISkin s_skin;

		/// <summary>The default skin until a script sets one; setting null gives the default back.</summary>
		public static GUISkin skin { get { return s_skin ?? (s_skin = new GUISkin()); } set { s_skin = value; } }

		public static bool Button(Rect position, string text) { return GuiPass.Show("button", text, position) && GuiPass.Click(position); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Button(position, text); }
		public static void Label(Rect position, string text) { GuiPass.Show("label", text, position); }
		public static void Label(Rect position, string text, GUIStyle style) { Label(position, text); }
		public static void Box(Rect position, string text) { GuiPass.Show("box", text, position); }
		public static void DrawTexture(Rect position, Texture image) {}
		public static bool Toggle(Rect position, bool value, string text) { return GuiPass.Show("toggle", text, position) && GuiPass.Click(position) ? !value : value; }
		public static string TextField(Rect position, string text) { return GuiPass.Field(text, position); }

		/// <summary>The cells run xCount to a row across the rectangle; a tap on one selects it.</summary>
		public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount)
		{
			int rows = (texts.Length + xCount - 1) / xCount;
			float w = position.width / xCount, h = position.height / rows;
			for (int i = 0; i < texts.Length; i++) {
				Rect cell = new Rect(position.x + i % xCount * w, position.y + i / xCount * h, w, h);
				if (GuiPass.Show("button", texts[i], cell) && GuiPass.Click(cell)) selected = i;
			}
			return selected;
		}

		/// <summary>The view's contents are placed from the rectangle's corner less the scroll and shown only inside it.</summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			GuiPass.Push(position.x - scrollPosition.x, position.y - scrollPosition.y, position);
			return scrollPosition;
		}
		public static void EndScrollView() { GuiPass.Pop(); }

		/// <summary>The window's title is shown and its function lays out its contents inside it.</summary>
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			GuiPass.Show("window", text, clientRect);
			GuiPass.Push(clientRect.x, clientRect.y, clientRect);
			try { func(id); }
			finally { GuiPass.Pop(); }
			return clientRect;
		}
	}

	/// <summary>Each control takes the next place of its group: down a vertical group, across a horizontal one, as large as its text.</summary>
	public static class GUILayout
	{
		static Rect Next(string text, GUIStyle style)
		{
			Vector2 size = style.CalcSize(new GUIContent(text));
			return GuiPass.Place(size.x + 8f, size.y + 6f);
		}

		public static void Label(string text) { GuiPass.Show("label", text, Next(text, GUI.skin.label)); }
		public static bool Button(string text) { Rect r = Next(text, GUI.skin.button); return GuiPass.Show("button", text, r) && GuiPass.Click(r); }
		public static bool Toggle(bool value, string text) { Rect r = Next(text, GUI.skin.toggle); return GuiPass.Show("toggle", text, r) && GuiPass.Click(r) ? !value : value; }
		public static string TextField(string text) { return GuiPass.Field(text, Next(text, GUI.skin.label)); }
		public static float HorizontalSlider(float value, float leftValue, float rightValue) { return GuiPass.Slider(value, leftValue, rightValue, GuiPass.Place(100f, 12f)); }
		public static void BeginHorizontal() { GuiPass.BeginGroup(true, Vector2.zero); }
		public static void EndHorizontal() { GuiPass.EndGroup(); }
		public static void BeginVertical() { GuiPass.BeginGroup(false, Vector2.zero); }
		public static void BeginVertical(string style) { GuiPass.BeginGroup(false, Vector2.zero); }
		public static void EndVertical() { GuiPass.EndGroup(); }
		public static Vector2 BeginScrollView(Vector2 scrollPosition) { GuiPass.BeginGroup(false, scrollPosition); return scrollPosition; }
		public static void EndScrollView() { GuiPass.EndGroup(); }
	}
}

namespace UnityEngine.Hosting
{
	/// <summary>A control one GUI pass showed: its kind (button, toggle, label, box, field, slider, window), its text and where it is on the screen, from the top left.</summary>
	public struct GuiControl
	{
		public string Kind;
		public string Text;
		public Rect Screen;
	}

	/// <summary>The state of the GUI pass the engine runs after LateUpdate: the shown controls, the places of windows and
	/// scroll views, the layout groups, and the tap released this frame (a control that takes it uses it up).</summary>
	internal static class GuiPass
	{
		sealed class Group
		{
			public bool horizontal;
			public float x, y, width, height;
		}

		struct Area
		{
			public float dx, dy;
			public Rect clip;
		}

		internal static readonly List<GuiControl> s_shown = new List<GuiControl>();
		static readonly Stack<Area> s_areas = new Stack<Area>();
		static readonly Stack<Group> s_groups = new Stack<Group>();
		static bool s_tapped;
		static Vector2 s_tap;
		/// <summary>The corner of the text field that has the keyboard.</summary>
		static Vector2? s_focus;

		internal static void Reset()
		{
			s_shown.Clear();
			s_focus = null;
			GUI.skin = null;
		}

		internal static void Begin()
		{
			s_shown.Clear();
			s_areas.Clear();
			s_tapped = Input.GetMouseButtonUp(0);
			s_tap = new Vector2(Input.mousePosition.x, UnityEngine.Screen.height - Input.mousePosition.y);
		}

		/// <summary>Each script's OnGUI lays out from the screen's corner.</summary>
		internal static void BeginScript()
		{
			s_areas.Clear();
			s_groups.Clear();
			s_groups.Push(new Group());
		}

		static Area Current
		{
			get { return s_areas.Count > 0 ? s_areas.Peek() : new Area { clip = new Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height) }; }
		}

		static Rect OnScreen(Rect r)
		{
			Area a = Current;
			return new Rect(r.x + a.dx, r.y + a.dy, r.width, r.height);
		}

		static bool Overlaps(Rect a, Rect b)
		{
			return a.xMin < b.xMax && b.xMin < a.xMax && a.yMin < b.yMax && b.yMin < a.yMax;
		}

		/// <summary>Records the control when any of it is inside its window or view; true when it is.</summary>
		internal static bool Show(string kind, string text, Rect r)
		{
			Rect screen = OnScreen(r);
			if (!Overlaps(screen, Current.clip)) return false;
			s_shown.Add(new GuiControl { Kind = kind, Text = text ?? string.Empty, Screen = screen });
			return true;
		}

		/// <summary>True for the first shown control under this frame's released tap.</summary>
		internal static bool Click(Rect r)
		{
			if (!s_tapped || !OnScreen(r).Contains(s_tap) || !Current.clip.Contains(s_tap)) return false;
			s_tapped = false;
			return true;
		}

		/// <summary>A slider, shown with its value as its text: a tap released on it puts the middle of its thumb (as wide as the
		/// slider is high) there, and the value follows, from the left end's value to the right end's.</summary>
		internal static float Slider(float value, float left, float right, Rect r)
		{
			Rect at = OnScreen(r);
			if (Show("slider", value.ToString(), r) && Click(r)) value = Mathf.Lerp(left, right, (s_tap.x - at.x - at.height / 2f) / (at.width - at.height));
			return value;
		}

		/// <summary>A text field takes the keys typed (Input.inputString, '\b' erasing) once a tap has put the focus on it.</summary>
		internal static string Field(string text, Rect r)
		{
			text = text ?? string.Empty;
			Rect at = OnScreen(r);
			if (Show("field", text, r) && Click(r)) s_focus = new Vector2(at.x, at.y);
			if (s_focus != new Vector2(at.x, at.y)) return text;
			foreach (char c in Input.inputString) {
				text = c != '\b' ? text + c : text.Length > 0 ? text.Substring(0, text.Length - 1) : text;
			}
			return text;
		}

		internal static void Push(float dx, float dy, Rect clip)
		{
			Area outer = Current;
			Rect c = new Rect(clip.x + outer.dx, clip.y + outer.dy, clip.width, clip.height);
			s_areas.Push(new Area { dx = outer.dx + dx, dy = outer.dy + dy, clip = c });
			s_groups.Push(new Group());
		}

		internal static void Pop()
		{
			if (s_areas.Count > 0) s_areas.Pop();
			if (s_groups.Count > 1) s_groups.Pop();
		}

		/// <summary>The next place of the size in the current layout group.</summary>
		internal static Rect Place(float width, float height)
		{
			Group g = s_groups.Peek();
			Rect r = g.horizontal ? new Rect(g.x + g.width, g.y, width, height) : new Rect(g.x, g.y + g.height, width, height);
			if (g.horizontal) {
				g.width += width;
				g.height = Mathf.Max(g.height, height);
			}
			else {
				g.height += height;
				g.width = Mathf.Max(g.width, width);
			}
			return r;
		}

		internal static void BeginGroup(bool horizontal, Vector2 scroll)
		{
			Group outer = s_groups.Peek();
			Rect at = outer.horizontal ? new Rect(outer.x + outer.width, outer.y, 0, 0) : new Rect(outer.x, outer.y + outer.height, 0, 0);
			s_groups.Push(new Group { horizontal = horizontal, x = at.x - scroll.x, y = at.y - scroll.y });
		}

		/// <summary>A group ends by taking its size's place in the group around it.</summary>
		internal static void EndGroup()
		{
			if (s_groups.Count < 2) return;
			Group g = s_groups.Pop();
			Place(g.width, g.height);
		}
	}
}
