// Stands in for the device: net.gree.unitywebview.WebViewPlugin, a native web view. It shows nothing; it keeps the page (and logs it), margins and visibility it is given.
using System.Collections.Generic;
using UnityEngine;

namespace Android
{
	public class WebViewPlugin
	{
		/// <summary>Every web view created and not yet destroyed, oldest first.</summary>
		public static readonly List<WebViewPlugin> Open = new List<WebViewPlugin>();

		public string ObjectName { get; private set; }
		public string Url { get; private set; }
		public bool Visible { get; private set; }
		public int[] Margins { get; private set; }

		public void Init(string objectName)
		{
			ObjectName = objectName;
			Margins = new int[4];
			Open.Add(this);
		}

		public void Destroy()
		{
			Open.Remove(this);
		}

		public void LoadURL(string url)
		{
			Url = url;
			Debug.Log("WebViewPlugin.LoadURL: " + url);
		}

		public void SetVisibility(bool visible)
		{
			Visible = visible;
		}

		public void SetMargins(int left, int top, int right, int bottom)
		{
			Margins = new[] { left, top, right, bottom };
		}

		/// <summary>A key typed into the page; the page has no field to take it.</summary>
		public void DispatchKeyEvent(int c)
		{
		}

		/// <summary>The page calls the game: the message goes to CallFromJS of the web view's object.</summary>
		public void CallFromPage(string message)
		{
			UnityPlayer.UnitySendMessage(ObjectName, "CallFromJS", message);
		}
	}
}
