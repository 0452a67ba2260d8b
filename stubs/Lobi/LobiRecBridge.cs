// Stands in for the Lobi REC SDK: the gameplay recorder and its post screen. The device records nothing; the settings and capture state are kept, and each screen opened is logged.
using System.Collections.Generic;
using Android;

namespace Kayac.Lobi.SDK
{
	public interface ILobiRecDelegates
	{
		void BeforeStartCapturingDelegate();
		void AfterStartCapturingDelegate();
		void BeforeStopCapturingDelegate();
		void AfterStopCapturingDelegate();
	}

	public static class LobiRecBridge
	{
		public enum LiveWipeStatus
		{
			None,
			InCamera,
		}

		/// <summary>Every setting made, by the name of its setter.</summary>
		public static readonly Dictionary<string, object> Settings = new Dictionary<string, object>();

		/// <summary>Every screen opened: a post screen (title, comment, score, category) or the play screen.</summary>
		public static readonly List<object[]> Posts = new List<object[]>();

		private static bool sCapturing;
		private static string sDismissObject;
		private static string sDismissMethod;

		public static ILobiRecDelegates LobiRecDelegates { get; set; }

		internal static void Reset()
		{
			Settings.Clear();
			Posts.Clear();
			sCapturing = false;
			sDismissObject = null;
			LobiRecDelegates = null;
			LobiPlugin.OpenedCommunities.Clear();
		}

		public static bool IsSupported() { return true; }
		public static bool IsCapturing() { return sCapturing; }

		/// <summary>Nothing is recorded, so there is never a movie.</summary>
		public static bool HasMovie() { return false; }

		public static void SetMicEnable(bool enabled) { Settings["SetMicEnable"] = enabled; }
		public static void SetMicVolume(float volume) { Settings["SetMicVolume"] = volume; }
		public static void SetGameSoundVolume(float volume) { Settings["SetGameSoundVolume"] = volume; }
		public static void SetAfterRecordingVolume(float volume) { Settings["SetAfterRecordingVolume"] = volume; }
		public static void SetCapturePerFrame(int frames) { Settings["SetCapturePerFrame"] = frames; }
		public static void SetLiveWipeStatus(LiveWipeStatus status) { Settings["SetLiveWipeStatus"] = status; }
		public static void SetWipePositionX(float x) { Settings["SetWipePositionX"] = x; }
		public static void SetWipePositionY(float y) { Settings["SetWipePositionY"] = y; }
		public static void SetWipeSquareSize(float size) { Settings["SetWipeSquareSize"] = size; }
		public static void SetPreventSpoiler(bool prevent) { Settings["SetPreventSpoiler"] = prevent; }
		public static void SetHideFaceOnPreview(bool hide) { Settings["SetHideFaceOnPreview"] = hide; }

		public static void StartCapturing()
		{
			if (LobiRecDelegates != null) {
				LobiRecDelegates.BeforeStartCapturingDelegate();
			}
			sCapturing = true;
			if (LobiRecDelegates != null) {
				LobiRecDelegates.AfterStartCapturingDelegate();
			}
		}

		public static void StopCapturing()
		{
			if (LobiRecDelegates != null) {
				LobiRecDelegates.BeforeStopCapturingDelegate();
			}
			sCapturing = false;
			if (LobiRecDelegates != null) {
				LobiRecDelegates.AfterStopCapturingDelegate();
			}
		}

		/// <summary>The post screen for a recording is dismissed by the user; the named method of the named object hears of it.</summary>
		public static void RegisterDismissingPostVideoViewNotification(string gameObjectName, string methodName)
		{
			sDismissObject = gameObjectName;
			sDismissMethod = methodName;
		}

		/// <summary>Opens the post screen; with no movie to show it closes at once.</summary>
		public static void PresentLobiPost(string title, string postDescription, long score, string category)
		{
			Posts.Add(new object[] { title, postDescription, score, category });
			UnityEngine.Debug.Log("LobiRecBridge.PresentLobiPost: " + title);
			if (sDismissObject != null) {
				UnityPlayer.UnitySendMessage(sDismissObject, sDismissMethod, string.Empty);
			}
		}

		/// <summary>Opens the Lobi play screen, which shows nothing here.</summary>
		public static void PresentLobiPlay()
		{
			Posts.Add(new object[] { "PresentLobiPlay" });
			UnityEngine.Debug.Log("LobiRecBridge.PresentLobiPlay");
		}
	}
}

public static class LobiRec
{
	/// <summary>Called before each camera renders, to capture the frame; nothing is captured.</summary>
	public static void CameraPreRender()
	{
	}
}

public static class LobiPlugin
{
	/// <summary>Every official community opened: game top id, category id, URL scheme.</summary>
	public static readonly List<string[]> OpenedCommunities = new List<string[]>();

	public static void LobiOpenOfficialCommunity(string gameTopId, string categoryId, string urlScheme)
	{
		OpenedCommunities.Add(new[] { gameTopId, categoryId, urlScheme });
		UnityEngine.Debug.Log("LobiPlugin.LobiOpenOfficialCommunity: " + gameTopId + " " + categoryId + " " + urlScheme);
	}
}
