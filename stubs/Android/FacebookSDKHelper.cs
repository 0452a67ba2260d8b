// Stands in for the device: com.talvorix.facebook.facebooksdkhelper.FacebookSDKHelper, posting to the signed-in user's feed.
using System.Collections.Generic;

namespace Android
{
	public class FacebookSDKHelper
	{
		/// <summary>Every message posted, oldest first.</summary>
		public static readonly List<string> Posted = new List<string>();

		private static string sObjectName = string.Empty;
		private static string sSuccess = string.Empty;
		private static string sFailure = string.Empty;

		internal static void Reset()
		{
			Posted.Clear();
		}

		public static void Init(string objectName)
		{
			sObjectName = objectName;
		}

		public static void SetMethodNameSuccess(string methodName)
		{
			sSuccess = methodName;
		}

		public static void SetMethodNameFailure(string methodName)
		{
			sFailure = methodName;
		}

		/// <summary>Posts for a signed-in user; fails otherwise.</summary>
		public static void Feed(string message, Activity activity)
		{
			if (!FB.IsLoggedIn) {
				UnityPlayer.UnitySendMessage(sObjectName, sFailure, "not logged in");
				return;
			}
			Posted.Add(message);
			UnityPlayer.UnitySendMessage(sObjectName, sSuccess, "posted");
		}
	}
}
