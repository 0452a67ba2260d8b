// Stands in for the Unity engine: game time, which advances by Engine.FrameStep per frame and never reads the clock.
namespace UnityEngine
{
	public static class Time
	{
		static float s_time;
		static float s_deltaTime;
		static float s_unscaledTime;
		static int s_frameCount;
		static float s_timeScale = 1f;

		internal static void Reset()
		{
			s_time = s_deltaTime = s_unscaledTime = 0f;
			s_frameCount = 0;
			s_timeScale = 1f;
		}

		internal static void Advance(float step)
		{
			s_frameCount++;
			s_unscaledTime += step;
			s_deltaTime = step * s_timeScale;
			s_time += s_deltaTime;
		}

		public static float time { get { return s_time; } }
		public static float deltaTime { get { return s_deltaTime; } }
		public static float realtimeSinceStartup { get { return s_unscaledTime; } }
		public static int frameCount { get { return s_frameCount; } }

		public static float timeScale
		{
			get { return s_timeScale; }
			set { s_timeScale = value < 0f ? 0f : value; }
		}
	}
}
