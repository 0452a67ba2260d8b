using System;
using UnityEngine;

namespace WebViewLibrary
{
	/// <summary>
	/// A native web view. Messages the page sends come back through the callback event.
	/// </summary>
	public interface IWebView
	{
		void SetMargins(Rect rect);
		void LoadURL(string url);
		void SetVisibility(bool v);
		void AddCallbackEvent(Action<string> callback);
		void RemoveCallbackEvent(Action<string> callback);
	}

	/// <summary>
	/// How the view uses its cache, after the platform web views' settings.
	/// </summary>
	public enum CacheMode
	{
		Default,
		CacheElseNetwork,
		NoCache,
		CacheOnly,
	}
}
