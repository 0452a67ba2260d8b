// Stands in for the Unity engine: WWW, an HTTP request (GET, or POST of form data) that is done by the next frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using UnityEngine.Hosting;

namespace UnityEngine
{
	public class WWW : IDisposable, IWaitable
	{
		/// <summary>How long the start of the next frame waits for a request before it ends in an error.</summary>
		public static TimeSpan RequestTimeout = TimeSpan.FromSeconds(30);

		private static readonly HttpClient sClient = new HttpClient(new HttpClientHandler { UseCookies = false }) { Timeout = Timeout.InfiniteTimeSpan };
		private static readonly List<WWW> sInFlight = new List<WWW>();

		private readonly string mUrl;
		private readonly CancellationTokenSource mCancel = new CancellationTokenSource();
		private Task<HttpResponseMessage> mTask;
		private bool mDone;
		private string mError;
		private byte[] mBytes = new byte[0];
		private Dictionary<string, string> mHeaders = new Dictionary<string, string>();
		private bool mIsBundle;
		private int mCacheVersion = -1;
		private AssetBundle mBundle;

		public WWW(string url) : this(url, null, (IEnumerable<KeyValuePair<string, string>>)null) {}

		public WWW(string url, WWWForm form) : this(url, form.data, form.headers) {}

		public WWW(string url, byte[] postData) : this(url, postData, (IEnumerable<KeyValuePair<string, string>>)null) {}

		public WWW(string url, byte[] postData, Hashtable headers)
			: this(url, postData, headers == null ? null : headers.Cast<DictionaryEntry>().Select(e => new KeyValuePair<string, string>(e.Key.ToString(), e.Value == null ? string.Empty : e.Value.ToString()))) {}

		private WWW(string url, byte[] postData, IEnumerable<KeyValuePair<string, string>> headers)
		{
			mUrl = url;
			HttpRequestMessage request;
			try {
				request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
			}
			catch (Exception e) {
				mError = e.Message;
				mDone = true;
				return;
			}
			if (postData != null) {
				request.Content = new ByteArrayContent(postData);
			}
			bool typeGiven = false;
			if (headers != null) {
				foreach (var h in headers) {
					if (request.Content != null && h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) {
						typeGiven = true;
						request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
					}
					else if (!request.Headers.TryAddWithoutValidation(h.Key, h.Value) && request.Content != null) {
						request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
					}
				}
			}
			if (request.Content != null && !typeGiven) {
				request.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
			}
			var token = mCancel.Token;
			mTask = Task.Run(async () => {
				var response = await sClient.SendAsync(request, token).ConfigureAwait(false);
				await response.Content.LoadIntoBufferAsync().ConfigureAwait(false);
				return response;
			});
			Track(this);
		}

		private WWW(string url, int version)
		{
			mUrl = url;
			mIsBundle = true;
			mCacheVersion = version;
			Track(this);
		}

		/// <summary>An asset bundle, from the cache when this version of the URL was fetched before.</summary>
		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			if (Caching.IsVersionCached(url, version)) {
				return new WWW(url, version);
			}
			var www = new WWW(url);
			www.mIsBundle = true;
			www.mCacheVersion = version;
			return www;
		}

		public static string EscapeURL(string s)
		{
			return HttpUtility.UrlEncode(s, Encoding.UTF8);
		}

		public string url { get { return mUrl; } }

		/// <summary>
		/// This turns true only when a frame starts after the request was made. That frame's start
		/// blocks until the response arrives or RequestTimeout passes, whereas Unity downloads in
		/// the background without holding up frames.
		/// </summary>
		public bool isDone { get { return mDone; } }

		/// <summary>
		/// This jumps straight from 0 to 1, unlike Unity, where progress climbs as the data
		/// arrives.
		/// </summary>
		public float progress { get { return mDone ? 1f : 0f; } }

		public string error { get { return mError; } }

		public byte[] bytes { get { return mBytes; } }

		public string text
		{
			get {
				string s = Encoding.UTF8.GetString(mBytes);
				return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
			}
		}

		/// <summary>Response headers with upper-case names, as the engine gives them; STATUS holds the status line.</summary>
		public Dictionary<string, string> responseHeaders { get { return mHeaders; } }

		/// <summary>A blank texture of the downloaded image's size (PNG), else 8 x 8.</summary>
		public Texture2D texture
		{
			// Only a PNG header's width and height (big-endian at bytes 16 to 23) are read, giving
			// a blank texture of that size, whereas Unity decodes the image's pixels.
			get {
				int w = 8, h = 8;
				byte[] b = mBytes;
				if (b.Length >= 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G') {
					w = (b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19];
					h = (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23];
				}
				return new Texture2D(w, h);
			}
		}

		/// <summary>The bundle of a finished, successful download of one; null otherwise.</summary>
		public AssetBundle assetBundle
		{
			// The downloaded bytes are never read: the bundle keeps only the URL and loads assets
			// through Resources, whereas Unity builds the bundle from the downloaded data.
			get {
				if (!mDone || mError != null) {
					return null;
				}
				if (mBundle == null && (mIsBundle || mUrl.Split('?')[0].EndsWith(".assetbundle", StringComparison.OrdinalIgnoreCase))) {
					mBundle = new AssetBundle(mUrl);
				}
				return mBundle;
			}
		}

		public void Dispose()
		{
			sInFlight.Remove(this);
			if (!mDone) {
				mCancel.Cancel();
				mError = "aborted";
				mDone = true;
			}
		}

		private static void Track(WWW www)
		{
			sInFlight.Add(www);
			Engine.FrameStarting -= FinishInFlight;
			Engine.FrameStarting += FinishInFlight;
		}

		/// <summary>At the start of a frame, every request made before it is waited for and finished.</summary>
		private static void FinishInFlight()
		{
			Engine.FrameStarting -= FinishInFlight;
			WWW[] list = sInFlight.ToArray();
			sInFlight.Clear();
			foreach (WWW www in list) {
				www.Finish();
			}
		}

		private void Finish()
		{
			if (mTask != null) {
				try {
					if (!mTask.Wait(RequestTimeout)) {
						mCancel.Cancel();
						mError = "Request timeout";
					}
					else {
						HttpResponseMessage response = mTask.Result;
						mBytes = response.Content.ReadAsByteArrayAsync().Result;
						mHeaders["STATUS"] = string.Format("HTTP/{0} {1} {2}", response.Version, (int)response.StatusCode, response.ReasonPhrase);
						foreach (var h in response.Headers.Concat(response.Content.Headers)) {
							mHeaders[h.Key.ToUpperInvariant()] = h.Value.Last();
						}
						if (!response.IsSuccessStatusCode) {
							mError = string.Format("{0} {1}", (int)response.StatusCode, response.ReasonPhrase);
						}
					}
				}
				catch (AggregateException e) {
					Exception inner = e.GetBaseException();
					mError = inner.Message;
				}
			}
			if (mError == null && mIsBundle) {
				Caching.Record(mUrl, mCacheVersion);
			}
			mDone = true;
		}
	}
}
