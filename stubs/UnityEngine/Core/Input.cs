// Stands in for the Unity engine: touch, mouse and key input, fed by the host through Engine (one finger, mirrored as mouse button 0).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began = 0,
		Moved = 1,
		Stationary = 2,
		Ended = 3,
		Canceled = 4,
	}

	public enum KeyCode
	{
		Space = 32,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276,
	}

	public struct Touch
	{
		internal Vector2 m_Position;
		internal Vector2 m_PositionDelta;
		internal TouchPhase m_Phase;

		public Vector2 position { get { return m_Position; } }
		public Vector2 deltaPosition { get { return m_PositionDelta; } }
		public TouchPhase phase { get { return m_Phase; } }
	}

	public static class Input
	{
		enum Kind { Down, Move, Up }

		static readonly Queue<KeyValuePair<Kind, Vector2>> s_events = new Queue<KeyValuePair<Kind, Vector2>>();
		static readonly List<KeyCode> s_pendingKeys = new List<KeyCode>();
		static readonly Dictionary<string, float> s_pendingAxes = new Dictionary<string, float>();
		static string s_pendingText = "";

		static bool s_down;
		static bool s_hasTouch;
		static bool s_pressed;
		static bool s_released;
		static Vector2 s_position;
		static Vector2 s_delta;
		static TouchPhase s_phase;
		static KeyCode[] s_keys = new KeyCode[0];
		static Dictionary<string, float> s_axes = new Dictionary<string, float>();
		static string s_inputString = "";
		static bool s_multiTouchEnabled = true;

		internal static void Reset()
		{
			s_events.Clear();
			s_pendingKeys.Clear();
			s_pendingAxes.Clear();
			s_pendingText = "";
			s_down = s_hasTouch = s_pressed = s_released = false;
			s_position = s_delta = Vector2.zero;
			s_keys = new KeyCode[0];
			s_axes = new Dictionary<string, float>();
			s_inputString = "";
			s_multiTouchEnabled = true;
		}

		internal static void Press(Vector2 position) { s_events.Enqueue(new KeyValuePair<Kind, Vector2>(Kind.Down, position)); }
		internal static void Move(Vector2 position) { s_events.Enqueue(new KeyValuePair<Kind, Vector2>(Kind.Move, position)); }
		internal static void Release(Vector2 position) { s_events.Enqueue(new KeyValuePair<Kind, Vector2>(Kind.Up, position)); }
		internal static void Key(KeyCode key) { s_pendingKeys.Add(key); }
		internal static void Text(string text) { s_pendingText += text; }
		internal static void Axis(string name, float value) { s_pendingAxes[name] = value; }

		/// <summary>Applies what the host fed since the last frame: moves, then at most one press or release.</summary>
		internal static void BeginFrame()
		{
			if (s_hasTouch && (s_phase == TouchPhase.Ended || s_phase == TouchPhase.Canceled)) s_hasTouch = false;
			else if (s_hasTouch) s_phase = TouchPhase.Stationary;
			s_delta = Vector2.zero;
			s_pressed = s_released = false;
			while (s_events.Count > 0) {
				KeyValuePair<Kind, Vector2> e = s_events.Dequeue();
				if (e.Key == Kind.Move) {
					if (s_down) {
						s_delta += e.Value - s_position;
						if (s_phase != TouchPhase.Began) s_phase = TouchPhase.Moved;
					}
					s_position = e.Value;
					continue;
				}
				if (e.Key == Kind.Down && !s_down) {
					s_down = s_hasTouch = s_pressed = true;
					s_phase = TouchPhase.Began;
					s_position = e.Value;
				}
				else if (e.Key == Kind.Up && s_down) {
					s_down = false;
					s_released = true;
					s_delta += e.Value - s_position;
					s_position = e.Value;
					s_phase = TouchPhase.Ended;
				}
				break;
			}
			s_keys = s_pendingKeys.ToArray();
			s_pendingKeys.Clear();
			s_axes = new Dictionary<string, float>(s_pendingAxes);
			s_pendingAxes.Clear();
			s_inputString = s_pendingText;
			s_pendingText = "";
		}

		public static bool multiTouchEnabled { get { return s_multiTouchEnabled; } set { s_multiTouchEnabled = value; } }

		public static int touchCount { get { return s_hasTouch ? 1 : 0; } }

		public static Touch GetTouch(int index)
		{
			if (index < 0 || index >= touchCount) throw new ArgumentException("Index out of bounds.");
			return new Touch {
				m_Position = s_position,
				m_PositionDelta = s_delta,
				m_Phase = s_phase,
			};
		}

		public static Touch[] touches { get { return s_hasTouch ? new[] { GetTouch(0) } : new Touch[0]; } }

		public static Vector3 mousePosition { get { return new Vector3(s_position.x, s_position.y, 0f); } }
		public static bool GetMouseButton(int button) { return button == 0 && s_down; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && s_pressed; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && s_released; }

		public static bool GetKeyDown(KeyCode key) { return Array.IndexOf(s_keys, key) >= 0; }
		public static string inputString { get { return s_inputString; } }

		public static float GetAxis(string axisName)
		{
			float value;
			return s_axes.TryGetValue(axisName, out value) ? value : 0f;
		}
	}
}
