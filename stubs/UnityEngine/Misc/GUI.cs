// Stands in for the Unity engine: the immediate-mode GUI of the debug screens. Nothing is drawn and nothing is pressed; controls hand back the values they are given.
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
		public GUIStyle button { get; set; } = new GUIStyle();
		public GUIStyle toggle { get; set; } = new GUIStyle();
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static GUISkin skin { get; set; } = new GUISkin();

		public static bool Button(Rect position, string text) { return false; }
		public static bool Button(Rect position, string text, GUIStyle style) { return false; }
		public static void Label(Rect position, string text) {}
		public static void Label(Rect position, string text, GUIStyle style) {}
		public static void Box(Rect position, string text) {}
		public static void DrawTexture(Rect position, Texture image) {}
		public static bool Toggle(Rect position, bool value, string text) { return value; }
		public static string TextField(Rect position, string text) { return text; }
		public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount) { return selected; }
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) { return scrollPosition; }
		public static void EndScrollView() {}

		/// <summary>The window's contents are not drawn, so its function is not called.</summary>
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) { return clientRect; }
	}

	public static class GUILayout
	{
		public static void Label(string text) {}
		public static bool Button(string text) { return false; }
		public static bool Toggle(bool value, string text) { return value; }
		public static string TextField(string text) { return text; }
		public static float HorizontalSlider(float value, float leftValue, float rightValue) { return value; }
		public static void BeginHorizontal() {}
		public static void EndHorizontal() {}
		public static void BeginVertical() {}
		public static void BeginVertical(string style) {}
		public static void EndVertical() {}
		public static Vector2 BeginScrollView(Vector2 scrollPosition) { return scrollPosition; }
		public static void EndScrollView() {}
	}
}
