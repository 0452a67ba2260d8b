// Stands in for the Unity engine: game time, which advances by Engine.FrameStep per frame and never reads the clock.
namespace UnityEngine
{
	public static class Time
	{
		static float s_time;
		static float s_deltaTime;
		static float s_unscaledTime;
		static float s_unscaledDeltaTime;
		static float s_levelLoadTime;
		static int s_frameCount;
		static float s_timeScale = 1f;

		internal static void Reset()
		{
			s_time = s_deltaTime = s_unscaledTime = s_unscaledDeltaTime = s_levelLoadTime = 0f;
			s_frameCount = 0;
			s_timeScale = 1f;
		}

		internal static void Advance(float step)
		{
			s_frameCount++;
			s_unscaledDeltaTime = step;
			s_unscaledTime += step;
			s_deltaTime = step * s_timeScale;
			s_time += s_deltaTime;
		}

		internal static void LevelLoaded() { s_levelLoadTime = s_time; }

		public static float time { get { return s_time; } }
		public static float deltaTime { get { return s_deltaTime; } }
		public static float unscaledTime { get { return s_unscaledTime; } }
		public static float unscaledDeltaTime { get { return s_unscaledDeltaTime; } }
		public static float realtimeSinceStartup { get { return s_unscaledTime; } }
		public static float timeSinceLevelLoad { get { return s_time - s_levelLoadTime; } }
		public static float fixedDeltaTime { get { return s_unscaledDeltaTime * s_timeScale; } }
		public static int frameCount { get { return s_frameCount; } }

		public static float timeScale
		{
			get { return s_timeScale; }
			set { s_timeScale = value < 0f ? 0f : value; }
		}
	}
}
