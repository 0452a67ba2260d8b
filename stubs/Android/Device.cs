// Stands in for the device: a fresh one for the next in-process run.
namespace Android
{
	public static class Device
	{
		/// <summary>No paid purchase, nobody signed in, no message waiting, no downloaded bundle, nothing recorded.
		/// The key/value store stays, as it lives in the save folder.</summary>
		public static void Reset()
		{
			UnityPlayer.Reset();
			BillingHelper.Reset();
			FacebookSDKHelper.Reset();
			LocalNotification.Reset();
			WebViewPlugin.Open.Clear();
			global::FB.Reset();
			global::AdStorePlugin.Calls.Clear();
			Kayac.Lobi.SDK.LobiRecBridge.Reset();
			UnityEngine.Caching.CleanCache();
			UnityEngine.Handheld.PlayedMovies.Clear();
		}
	}
}
