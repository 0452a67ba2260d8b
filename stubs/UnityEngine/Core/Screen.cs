// Stands in for the Unity engine: the device screen (540x960 portrait unless the host sets another size).
using UnityEngine.Hosting;

namespace UnityEngine
{
	public enum ScreenOrientation
	{
		Portrait = 1,
		PortraitUpsideDown = 2,
		LandscapeLeft = 3,
		LandscapeRight = 4,
	}

	public static class Screen
	{
		static ScreenOrientation s_orientation = ScreenOrientation.Portrait;

		internal static void Reset() { s_orientation = ScreenOrientation.Portrait; }

		public static int width { get { return Engine.ScreenWidth; } }
		public static int height { get { return Engine.ScreenHeight; } }

		public static ScreenOrientation orientation
		{
			get { return s_orientation; }
			set { s_orientation = value; }
		}
	}
}
