using UnityEngine;

namespace SydeRel
{
	/// <summary>
	/// Library-wide settings: the platform folder of the download paths and the screen size the
	/// game is laid out for (CUtility.setCameraAspect fits cameras to it).
	/// </summary>
	public static class CSydeRel
	{
		/// <summary>
		/// The game is an Android build.
		/// </summary>
		public const string PLATFORM_FOLDER = "Android";

		public static int SCREEN_W;
		public static int SCREEN_H;

		/// <summary>
		/// Takes the device's screen as the layout size until setScreen gives one.
		/// </summary>
		public static void init()
		{
			SCREEN_W = Screen.width;
			SCREEN_H = Screen.height;
		}

		public static void setScreen(int w, int h)
		{
			SCREEN_W = w;
			SCREEN_H = h;
		}
	}
}
