using System;
using UnityEngine;

namespace WebViewLibrary
{
	public class WebViewManager
	{
		public static IWebView CreateWebViewObject(string objectName = "WebViewObject", Transform parent = null)
		{
			#if UNITY_STANDALONE_OSX
			var gameObject = CreateGameObject(objectName, parent);
			return AddComponent<WebViewMac>(gameObject);

			#elif UNITY_WEBPLAYER
			var gameObject = CreateGameObject(objectName, parent);
			return AddComponent<WebViewWebPlayer>(gameObject);

			#elif UNITY_STANDALONE_WIN
			var gameObject = CreateGameObject(objectName, parent);
			return AddComponent<WebViewWindows>(gameObject);

			#elif UNITY_ANDROID
			var gameObject = CreateGameObject(objectName, parent);
			return AddComponent<WebViewAndroid>(gameObject);

			#elif UNITY_IPHONE
			var gameObject = CreateGameObject(objectName, parent);
			return AddComponent<WebViewIPhone>(gameObject);

			#else
			throw new Exception();

			#endif
		}

		private static GameObject CreateGameObject(string objectName, Transform parent)
		{
			var gameObject = new GameObject(objectName);
			if (parent != null)
			{
				gameObject.transform.parent = parent;
			}
			return gameObject;
		}

		private static T AddComponent<T>(GameObject gameObject) where T : Component, IWebView
		{
			var component = gameObject.GetComponent<T>();
			if (component == null)
			{
				component = gameObject.AddComponent<T>();
			}
			return component;
		}
	}

	public class WebViewAndroid : WebViewBase<AndroidJavaObject>
	{
		protected override void Init()
		{
			mWebView = new AndroidJavaObject("net.gree.unitywebview.WebViewPlugin");
			mWebView.Call("Init", new object[] { this.name });
		}

		protected override void Destroy()
		{
			mWebView.Call("Destroy");
		}

		void Update()
		{
			var s = Input.inputString;
			if (s != null && s.Length > 0)
			{
				int c = (int)s[0];
				mWebView.Call("DispatchKeyEvent", new object[] { c });
			}
		}

		public override void SetMargins(Rect rect)
		{
			int left = (int)rect.x;
			int right = (int)rect.width;
			int top = (int)rect.y;
			int bottom = (int)rect.height;

			mWebView.Call("SetMargins", new object[] { left, top, right, bottom });
		}

		public override void SetVisibility(bool v)
		{
			mWebView.Call("SetVisibility", new object[] { v });
		}

		public override void LoadURL(string url)
		{
			mWebView.Call("LoadURL", new object[] { url });
		}
	}

	public abstract class WebViewBase<TWebView> : MonoBehaviour, IWebView
	{
		protected TWebView mWebView;		
		protected CacheMode mCacheMode;

		protected abstract void Init();
		
		protected abstract void Destroy();

		public abstract void SetMargins(Rect rect);
		public abstract void LoadURL(string url);
		public abstract void SetVisibility(bool v);

		void Awake()
		{
			Init();
		}

		void OnDestroy()
		{
			Destroy();
		}

		public void SetMargins(int left, int top, int right, int bottom)
		{
			SetMargins(new Rect(left, top, right, bottom));
		}

		public void CallFromJS(string message)
		{
			if (mCallbackEvent != null)
			{
				mCallbackEvent(message);
			}
		}
		
		public event Action<string> mCallbackEvent;

		public void AddCallbackEvent(Action<string> callback)
		{
			mCallbackEvent += callback;
		}

		public void RemoveCallbackEvent(Action<string> callback)
		{
			mCallbackEvent -= callback;
		}
	}
}
