// Stands in for the Unity engine: the device screen (540x960 portrait unless the host sets another size).
using UnityEngine.Hosting;

namespace UnityEngine
{
	public enum ScreenOrientation
	{
		Unknown = 0,
		Portrait = 1,
		PortraitUpsideDown = 2,
		LandscapeLeft = 3,
		LandscapeRight = 4,
		AutoRotation = 5,
		Landscape = 3,
	}

	public static class Screen
	{
		static ScreenOrientation s_orientation = ScreenOrientation.Portrait;

		internal static void Reset() { s_orientation = ScreenOrientation.Portrait; }

		public static int width { get { return Engine.ScreenWidth; } }
		public static int height { get { return Engine.ScreenHeight; } }
		public static float dpi { get { return 240f; } }

		public static ScreenOrientation orientation
		{
			get { return s_orientation; }
			set { if (value != ScreenOrientation.AutoRotation && value != ScreenOrientation.Unknown) s_orientation = value; }
		}
	}
}
