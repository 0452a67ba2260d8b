// Stands in for the Unity engine: touch, mouse and key input, fed by the host through Engine (two fingers, the first mirrored as mouse button 0; the other mouse buttons are keys).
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
		Mouse0 = 323,
		Mouse1 = 324,
		Mouse2 = 325,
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

		/// <summary>One finger's state, as the frame shows it.</summary>
		class Finger
		{
			internal bool down, hasTouch, pressed, released;
			internal Vector2 position, delta;
			internal TouchPhase phase;
		}

		static readonly Queue<KeyValuePair<Kind, KeyValuePair<int, Vector2>>> s_events = new Queue<KeyValuePair<Kind, KeyValuePair<int, Vector2>>>();
		static readonly List<KeyCode> s_pendingKeys = new List<KeyCode>();
		static readonly Dictionary<string, float> s_pendingAxes = new Dictionary<string, float>();
		static string s_pendingText = "";

		static Finger[] s_fingers = { new Finger(), new Finger() };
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
			s_fingers = new[] { new Finger(), new Finger() };
			s_keys = new KeyCode[0];
			s_axes = new Dictionary<string, float>();
			s_inputString = "";
			s_multiTouchEnabled = true;
		}

		static void Feed(Kind kind, int finger, Vector2 position) { s_events.Enqueue(new KeyValuePair<Kind, KeyValuePair<int, Vector2>>(kind, new KeyValuePair<int, Vector2>(finger, position))); }
		internal static void Press(Vector2 position, int finger) { Feed(Kind.Down, finger, position); }
		internal static void Move(Vector2 position, int finger) { Feed(Kind.Move, finger, position); }
		internal static void Release(Vector2 position, int finger) { Feed(Kind.Up, finger, position); }
		internal static void Key(KeyCode key) { s_pendingKeys.Add(key); }
		internal static void Text(string text) { s_pendingText += text; }
		internal static void Axis(string name, float value) { s_pendingAxes[name] = value; }

		/// <summary>Applies what the host fed since the last frame: for each finger its moves, then at most one press or release
		/// (what follows waits for the next frame).</summary>
		internal static void BeginFrame()
		{
			foreach (Finger f in s_fingers) {
				if (f.hasTouch && (f.phase == TouchPhase.Ended || f.phase == TouchPhase.Canceled)) f.hasTouch = false;
				else if (f.hasTouch) f.phase = TouchPhase.Stationary;
				f.delta = Vector2.zero;
				f.pressed = f.released = false;
			}
			bool[] done = new bool[s_fingers.Length];
			int count = s_events.Count;
			for (int i = 0; i < count; i++) {
				KeyValuePair<Kind, KeyValuePair<int, Vector2>> e = s_events.Dequeue();
				int id = e.Value.Key;
				Vector2 at = e.Value.Value;
				Finger f = s_fingers[id];
				if (done[id]) {
					s_events.Enqueue(e);
					continue;
				}
				if (e.Key == Kind.Move) {
					if (f.down) {
						f.delta += at - f.position;
						if (f.phase != TouchPhase.Began) f.phase = TouchPhase.Moved;
					}
					f.position = at;
					continue;
				}
				if (e.Key == Kind.Down && !f.down) {
					f.down = f.hasTouch = f.pressed = true;
					f.phase = TouchPhase.Began;
					f.position = at;
				}
				else if (e.Key == Kind.Up && f.down) {
					f.down = false;
					f.released = true;
					f.delta += at - f.position;
					f.position = at;
					f.phase = TouchPhase.Ended;
				}
				done[id] = true;
			}
			s_keys = s_pendingKeys.ToArray();
			s_pendingKeys.Clear();
			s_axes = new Dictionary<string, float>(s_pendingAxes);
			s_pendingAxes.Clear();
			s_inputString = s_pendingText;
			s_pendingText = "";
		}

		/// <summary>
		/// The flag is stored but never read, so touches and touchCount still report both fingers
		/// when it is false, unlike Unity, where turning multi-touch off leaves a single touch.
		/// </summary>
		public static bool multiTouchEnabled { get { return s_multiTouchEnabled; } set { s_multiTouchEnabled = value; } }

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index)
		{
			Touch[] all = touches;
			if (index < 0 || index >= all.Length) throw new ArgumentException("Index out of bounds.");
			return all[index];
		}

		/// <summary>The fingers on the screen, the first finger first.</summary>
		public static Touch[] touches
		{
			get
			{
				List<Touch> list = new List<Touch>();
				foreach (Finger f in s_fingers) {
					if (f.hasTouch) list.Add(new Touch { m_Position = f.position, m_PositionDelta = f.delta, m_Phase = f.phase });
				}
				return list.ToArray();
			}
		}

		public static Vector3 mousePosition { get { return new Vector3(s_fingers[0].position.x, s_fingers[0].position.y, 0f); } }
		/// <summary>Mouse button N is also the key Mouse0+N (the host's key Mouse1 is a right click).</summary>
		public static bool GetMouseButton(int button) { return button == 0 && s_fingers[0].down || GetKeyDown(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && s_fingers[0].pressed || GetKeyDown(KeyCode.Mouse0 + button); }
		/// <summary>
		/// For any button but 0 this is always false, unlike Unity, which reports the frame in
		/// which a right or middle button is released.
		/// </summary>
		public static bool GetMouseButtonUp(int button) { return button == 0 && s_fingers[0].released; }

		public static bool GetKeyDown(KeyCode key) { return Array.IndexOf(s_keys, key) >= 0; }
		public static string inputString { get { return s_inputString; } }

		/// <summary>
		/// An axis the host never fed reads 0 here, unlike Unity, which throws an ArgumentException
		/// for an axis that is not set up.
		/// </summary>
		public static float GetAxis(string axisName)
		{
			float value;
			return s_axes.TryGetValue(axisName, out value) ? value : 0f;
		}
	}
}
