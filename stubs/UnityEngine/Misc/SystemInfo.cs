// Stands in for the Unity engine: SystemInfo, the fixed description of the stand-in device (a mid-range Android phone).
namespace UnityEngine
{
	public enum DeviceType
	{
		Handheld = 1,
	}

	public enum NPOTSupport
	{
		Full = 2,
	}

	/// <summary>
	/// Every property here returns a fixed value, unlike Unity, where these properties describe the
	/// device the game is running on.
	/// </summary>
	public sealed class SystemInfo
	{
		public static string deviceModel { get { return "Stand-in Phone"; } }
		public static string deviceName { get { return "stand-in"; } }
		public static DeviceType deviceType { get { return DeviceType.Handheld; } }
		public static string deviceUniqueIdentifier { get { return "00000000000000000000000000000000"; } }
		public static string operatingSystem { get { return "Android OS 4.4.2 / API-19"; } }
		public static int systemMemorySize { get { return 2048; } }
		public static int processorCount { get { return 4; } }
		public static string processorType { get { return "ARMv7 VFPv3 NEON"; } }
		public static int graphicsDeviceID { get { return 0; } }
		public static string graphicsDeviceName { get { return "Stand-in GPU"; } }
		public static string graphicsDeviceVendor { get { return "Stand-in"; } }
		public static int graphicsDeviceVendorID { get { return 0; } }
		public static string graphicsDeviceVersion { get { return "OpenGL ES 2.0"; } }
		public static int graphicsMemorySize { get { return 256; } }
		public static int graphicsPixelFillrate { get { return -1; } }
		public static int graphicsShaderLevel { get { return 30; } }
		public static NPOTSupport npotSupport { get { return NPOTSupport.Full; } }
		public static int supportedRenderTargetCount { get { return 1; } }
		public static bool supports3DTextures { get { return false; } }
		public static bool supportsAccelerometer { get { return true; } }
		public static bool supportsComputeShaders { get { return false; } }
		public static bool supportsGyroscope { get { return true; } }
		public static bool supportsImageEffects { get { return true; } }
		public static bool supportsInstancing { get { return false; } }
		public static bool supportsLocationService { get { return true; } }
		public static bool supportsRenderTextures { get { return true; } }
		public static bool supportsRenderToCubemap { get { return true; } }
		public static bool supportsShadows { get { return false; } }
		public static bool supportsStencil { get { return true; } }
		public static bool supportsVibration { get { return true; } }
	}
}
