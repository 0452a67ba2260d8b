/*
 * Downloads files and AssetBundles one at a time through a state machine that heartbeat steps.
 * access records each new URL and queues its parameter. A request for a URL that is already in
 * flight is parked instead, and it gets the same access when the first request is released. READY
 * takes a queued request once Unity's cache is ready, CONNECT starts the WWW download and watches
 * for errors or stalls, COMPLETE passes the result to dispatch, ERROR retries up to five times,
 * and RETRY_WAIT holds a failed request until retrySend or cancelSend is called. cancel drops
 * every queued, parked and current request.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

namespace SydeRel {
        
        /// <summary>
        /// One request. Its act callback gets the finished access and must return true for dispatch
        /// to count the request as a success. By default a parameter is a plain file with no
        /// retries used and the time stamp on.
        /// </summary>
        public class CFileAccessParameter {
		// retry count.
		public int retry;
		// assetbundle url.
		public string url;
		// version.
		public int assetBundleVersion;
		// is assetbundle ?
		public bool isAssetBundle;
		// end action.
		public Func<CFileAccess, bool> act;
		// CDN.
		public bool isCDN;
		// 時間付加
		public bool isTimeStamp;
		/*
		 * Constructor.
		 */
		public CFileAccessParameter() {
			url = string.Empty;
			retry = 0;
			assetBundleVersion = 0;
			isAssetBundle = false;
			act = null;
			isCDN = false;
			isTimeStamp = true;
		}
		/*
		 * WWW接続パラメータをAssetBundle用に設定. 
		 */
		public void set(string _url, int _version, Func<CFileAccess, bool> _action, bool _cdn = false, bool _timeStamp = true) {
			url = _url;
			assetBundleVersion = _version;
			isAssetBundle = true;
			act = _action;
			isCDN = _cdn;
			isTimeStamp = _timeStamp;
		}
		/*
		 * WWW接続パラメータを設定.
		 */
		public void set(string _url, Func<CFileAccess, bool> _action, bool _cdn = false, bool _timeStamp = true) {
			url = _url;
			isAssetBundle = false;
			act = _action;
			isCDN = _cdn;
			isTimeStamp = _timeStamp;
		}
	}

	/*
	 * WWW Engine for FileAccess.
	 */
	public class CFileAccessEngine {
		/*
		 * State.
		 */
		public enum WWW_STATE {
			READY = 0,		// 0:待機中
			CONNECT,		// 1:接続中
			COMPLETE,		// 2:受信成功
			ERROR,			// 3:受信失敗
			RETRY_WAIT,		// 4:ウェイト
			/// <summary>
			/// SIZEOF is the number of states and sizes the state manager, so it must stay last.
			/// </summary>
			SIZEOF
		}
		/*
		 * Error Reason
		 */
		public enum ERROR_REASON {
			/// <summary>
			/// NONE, which is 0, means success. dispatch returns these values as ints, and
			/// CComplete treats any other value as failure.
			/// </summary>
			NONE = 0,
			NO_DATA,			// データなし
			WWW_NULL,			// インスタンスなし
			PARAM_NULL,			// インスタンスなし
			ASSETBUNDLE_NULL,	// AssetBundle取得失敗
		}
		// max retry count.	
		private const int 	MAX_RETRY_COUNT		= 5;		// リトライ最大回数
		// send queue.
		private Queue<CFileAccessParameter> mSendQueue;
		// state manager.	
		private CStateManager<CFileAccessEngine> mSm;
		// cuurent parameter.
		private CFileAccessParameter	current;
		// seq.
		private int mSeq;
		// www access.
		private CFileAccess mFa;
		// Access確認用リスト
		private List<string> mAccessList;
		/// <summary>
		/// mAccessList holds each URL that has a request queued or in flight, once.
		/// mAccessParamList holds the later requests for those URLs, which wait to share the first
		/// request's result.
		/// </summary>
		private List<CFileAccessParameter> mAccessParamList;

		/*
		 * Constructor.
		 */
		public CFileAccessEngine() {
			mSendQueue = new Queue<CFileAccessParameter>();
			mFa = new CFileAccess();
			// Each WWW_STATE value indexes its own state object in the manager.
			mSm = new CStateManager<CFileAccessEngine>(this, (int)WWW_STATE.SIZEOF);
			// 状態遷移生成.
			mSm.add((int)WWW_STATE.READY, new CReady());
			mSm.add((int)WWW_STATE.CONNECT, new CConnect());
			mSm.add((int)WWW_STATE.COMPLETE, new CComplete());
			mSm.add((int)WWW_STATE.ERROR, new CError());
			mSm.add((int)WWW_STATE.RETRY_WAIT, new CRetryWait());
			// Initial state.
			setState(WWW_STATE.READY);
			mSeq = 0;
			mAccessList = new List<string>();
			mAccessParamList = new List<CFileAccessParameter>();
		}

		/**
		 * 
		 * アクセス中チェック.
		 */
		public bool isAccessNow() {
			// Returns true while connecting or while requests wait in the queue. With the queue
			// empty, a request held in RETRY_WAIT reports false.
			if(getState() == WWW_STATE.CONNECT) {
				return true;
			} else if(getQueueCount() > 0) {
				return true;
			}
			return false;
		}
		/*
		 * Access AssetBundle.
		 * Name指定.
		 */
		public void accessAssetBundle(string asset_name, Action<CFileAccess> action, bool is_cache_only = false) {
			// The URL and version come from CAssetBundleManager, and the extra callback stores the
			// loaded bundle back under asset_name.
			CAssetBundleManager.ASSETBUNDLE_DATA data = CAssetBundleManager.getAssetBundleData(asset_name);
			string url = data.mUrl;
			int version = data.mVersion;
			accessAssetBundle(url, version, action, is_cache_only, (fa) => {
				CAssetBundleManager.setAssetBundle(fa.assetBundle, asset_name);
			});
		}
		/*
		 * Access AssetBundle.
		 * Index指定.
		 */
		public void accessAssetBundle(int asset_idx, Action<CFileAccess> action, bool is_cache_only = false) {
			CAssetBundleManager.ASSETBUNDLE_DATA data = CAssetBundleManager.getAssetBundleData(asset_idx);
			string url = data.mUrl;
			int version = data.mVersion;
			accessAssetBundle(url, version, action, is_cache_only, (fa) => {
				CAssetBundleManager.setAssetBundle(fa.assetBundle, asset_idx);
			});
		}
		/*
		 * FileAccessを開始する.
		 */
		private void accessAssetBundle(string url, int version, Action<CFileAccess> action, bool is_cache_only, Action<CFileAccess> set_asset) {
			CFileAccessParameter param = new CFileAccessParameter();
			// The wrapped callback runs set_asset first unless is_cache_only is set, so a
			// cache-only download is not registered with the manager. It always returns true, so a
			// good download releases any parked callers. The trailing true is _cdn, which the
			// AssetBundle branch of CConnect does not read.
			param.set(url, version, (fa) => {
				if (!is_cache_only) {
					set_asset(fa);
				}
				action(fa);
				return true;
			}, true);
			access(param);
		}
		/*
		 * ファイルアクセス.
		 */
		public void access(string url, Func<CFileAccess, bool> action, bool is_cdn = false, bool is_timeStamp = true) {
			CFileAccessParameter param = new CFileAccessParameter();
			param.set(url, action, is_cdn, is_timeStamp);
			access(param);
		}
		/*
		 * ファイルアクセス.
		 */
		public bool access(CFileAccessParameter param) {
			// A URL that is already in flight is not sent again. Its parameter waits here, and
			// releaseAccess later runs its callback with the first request's access. The method
			// still returns true.
			if (mAccessList.Contains(param.url)) {
				mAccessParamList.Add(param);
				return true;
			}
            mAccessList.Add(param.url);
            // mSeq goes up once for each URL actually sent, and cancel resets it to 0.
            incrementSeq();
			return send(param);
		}
		/*
		 * Send.
		 */
		protected virtual bool send(CFileAccessParameter param) {
			request(param);
			return true;
		}
		/*
		 * Dispatcher.
		 */
		public virtual int dispatch(CFileAccess data, CFileAccessParameter param) {
			// Returns 0 on success, and CComplete sends any other result to RETRY_WAIT. When a
			// check fails, onError fires and no callback runs.
			int result = 0;
			if (data == null) {
				result = (int)ERROR_REASON.NO_DATA;
			}
			// The first failing check decides the code returned.
			else if (data.www == null) {
				result = (int)ERROR_REASON.WWW_NULL;
			}
			else if (param == null) {
				result = (int)ERROR_REASON.PARAM_NULL;
			}
			else if (param.isAssetBundle) {
				if (data.www.assetBundle == null) {
					result = (int)ERROR_REASON.ASSETBUNDLE_NULL;
				}
			}
			if (result != 0) {
				onError((ERROR_REASON)result);
				return result;
			}
			if (param.isAssetBundle) {
				data.assetBundle = data.www.assetBundle;
			}
			// A callback that returns true releases the URL and answers the parked callers. One
			// that returns false yields NO_DATA, so the request goes to RETRY_WAIT and its URL
			// stays recorded.
			if (param.act != null) {
				if (param.act(data)) {
					releaseAccess(param.url, data);

				} else {
					result = (int)ERROR_REASON.NO_DATA;
				}
			}
			return result;
		}
		/*
		 * Answers the callers waiting on the URL with the access, and releases the URL.
		 */
		private void releaseAccess(string url, CFileAccess data) {
			// Parked callbacks run in the order they were parked, all with the same CFileAccess,
			// and their return values are ignored. After that they and the URL are removed, so a
			// later access to the URL sends a new request.
			if (mAccessList.Contains(url)) {
				for (int i = 0; i < mAccessParamList.Count; i++) {
					if (mAccessParamList[i].url.Equals(url)) {
						mAccessParamList[i].act(data);
					}
				}
				mAccessParamList.RemoveAll(p => p.url == url);
				mAccessList.Remove(url);
				if (mAccessList.Count == 0) {
					mAccessList.Clear();
				}
				if (mAccessParamList.Count == 0) {
					mAccessParamList.Clear();
				}
			}
		}
		/*
		 * Events.
		 */
		public virtual void onRequested()					{ }
		public virtual void onConnectBegin()				{ }
		public virtual void onConnectSuccess()				{ }
		public virtual void onConnectFailer(string err)		{ }
		public virtual void onConnectRetry(int count)		{ }
		public virtual void onRetryWait(string url)			{ }
		public virtual void onError(ERROR_REASON reason)		{ }
		public virtual void onConnectProgress(float progress)	{ }

		/*
		 * 状態取得.
		 */
		public WWW_STATE getState() { return (WWW_STATE)mSm.getState(); }
		/*
		 * 状態設定.
		 */
		public void setState(WWW_STATE state) { mSm.setState((int)state); }
		/*
		 * 強制排除.
		 */
		public bool cancel() {
			// Drops queued requests, parked callbacks and recorded URLs without calling any
			// callback, then returns to READY and frees the current download.
			mSeq = 0;
			if (mSendQueue != null) {
				mSendQueue.Clear();
			}
			if (mAccessList != null) {
				mAccessList.Clear();
			}
			if (mAccessParamList != null) {
				mAccessParamList.Clear();
			}
			current = null;
			setState(CFileAccessEngine.WWW_STATE.READY);
			if (mFa != null) {
				mFa.dispose();
				mFa = null;
			}
			return true;
		}
		/*
		 * リクエスト.
		 */
		public void request(CFileAccessParameter param) {
			// Only queues the request. READY picks it up on a later heartbeat.
			mSendQueue.Enqueue(param);
			onRequested();
		}
		/*
		 * 送信バッファ上のキュー数.
		 */
		public int getQueueCount() {
			return mSendQueue.Count;
		}
		/*
		 * シーケンス取得.
		 */
		public int getSeq() {
			return mSeq;
		}
		/*
		 * シーケンス始点.
		 */
		public int incrementSeq() {
			return ++mSeq;
		}

		/*
		 * Start.
		 */
		public void initialize() {
		}
		/*
		 *  Finish.
		 */
		public void finalize() {
		}

		/*
		 * Update.
		 */
		public void heartbeat() {
			// Each call runs one update of the current state. Downloads move forward only while
			// this is called, and CConnect measures stalls by adding Time.deltaTime on each call.
			mSm.update();
		}
		/*
		 * リトライ.
		 */
		public void retrySend() {
			// Restarts the held request with its full retry budget, because COMPLETE and ERROR
			// both reset retry to 0 before they enter RETRY_WAIT.
			if (mSm.getState() == (int)WWW_STATE.RETRY_WAIT) {
				setState(WWW_STATE.CONNECT);
			}
		}
		/*
		 * 送信失敗.
		 */
		public void cancelSend() {
			if (mSm.getState() == (int)WWW_STATE.RETRY_WAIT) {
				// The URL is released, so a later request for it is sent again; callers still
				// waiting on it are answered when that one succeeds.
				mAccessList.Remove(current.url);
				setState(WWW_STATE.READY);
			}
		}

		/// <summary>
		/// Returns the live list, not a copy, so a caller that changes it changes duplicate
		/// detection.
		/// </summary>
		public List<string> getAccessList() { return mAccessList; }

		/*
		 * State.
		 */
		
		/*
		 * 待機中.
		*/
		private class CReady : IState<CFileAccessEngine> {
			public CReady() {}
			/// <summary>
			/// Entering READY disposes the previous download. The WWW given to callbacks in
			/// COMPLETE is therefore disposed once they return.
			/// </summary>
			public void begin(CFileAccessEngine that) {
				// Instance.
				that.current = null;
				if (that.mFa != null) {
					that.mFa.dispose();
				}
				that.mFa= null;
			}
			public void update(CFileAccessEngine that) {
				// Cache初期化前.
				if (!Caching.ready) {
					return;
				}
				// Get from Queue.
				while (that.mSendQueue.Count > 0) {
					that.current = that.mSendQueue.Dequeue();
					that.setState(WWW_STATE.CONNECT);
					break;
				}
			}
			public void end(CFileAccessEngine that) {
			}
		}
		/*
		 * 接続中.
		 */
		private class CConnect : IState<CFileAccessEngine> {
			/// <summary>
			/// The number of seconds progress may stay unchanged below 1 before the download is
			/// abandoned with no retries.
			/// </summary>
			private const float TIME_OUT_MAX = 240.0f;

			private float time;
			private float time_out;
			private float old_progress;
			private string log = string.Empty;

			public CConnect() {}
			public void begin(CFileAccessEngine that) {
				that.mFa = new CFileAccess();
				time = 0;
				time_out = 0;
				old_progress = -1.0f;
				CFileAccessParameter param = that.current;
				if (param.isAssetBundle) {
				    // Unloads the loaded bundle whose asset path appears in the URL, keeping its
				    // loaded objects, before that bundle is loaded again. Only the first matching
				    // entry is unloaded.
				    for (int i = 0; i < CAssetBundleManager.mAssetBundleData.Count; i ++) {
				        CAssetBundleManager.ASSETBUNDLE_DATA com = CAssetBundleManager.getAssetBundleData(i);
				        if (param.url.IndexOf(com.mAssetPath) != -1) {
				            if (com.mAssetBundle != null) {
				                com.mAssetBundle.Unload(false);
				            }
				            break;
				        }
				    }
					string url = param.url + "?version=" + param.assetBundleVersion;
					log = log + url + "\n";
				
					// The Unity cache is keyed by version. The same URL and version reuse a cached
					// copy, and a new version downloads again.
					that.mFa.www = WWW.LoadFromCacheOrDownload(url, param.assetBundleVersion);
				} else {
					string dateTime = string.Empty;
					// CDN requests get a date-only stamp, so their URL changes once a day. Other
					// requests get a minute stamp when isTimeStamp is set, and no query at all
					// when it is not.
					if (param.isCDN) {
						dateTime = "?time=" + System.DateTime.Now.ToLocalTime().ToString("yyyyMMdd");
					} else {
						if (param.isTimeStamp) {
							dateTime = "?time=" + System.DateTime.Now.ToLocalTime().ToString("yyyyMMddHHmm");
						}
					}
					string url = param.url + dateTime;
					that.mFa.www = new WWW(url);
				}
				// An error at the start also goes to ERROR, where it uses up one retry.
				if (that.mFa.www == null) {
					that.setState(WWW_STATE.ERROR);
				} else { 
					if (that.mFa.www.error != null) {
						that.setState(WWW_STATE.ERROR);
					} else { 
						that.onConnectBegin();
					}
				}
			}
			public void update(CFileAccessEngine that) {
				time += Time.deltaTime;

				// 取得に失敗.
				if (that.mFa.www == null) {
					that.setState(WWW_STATE.ERROR);
				} else if (that.mFa.www.error != null) {
					that.setState(WWW_STATE.ERROR);
				} else if (that.mFa.www.isDone) {
					that.setState(WWW_STATE.COMPLETE);
				} else {
					// 進行度が変わる間は待つ.
					if (old_progress >= 0.0f) {
						if (that.mFa.www.progress < 1.0f && that.mFa.www.progress == old_progress) {
							time_out += Time.deltaTime;
						} else {	
							time_out = 0.0f;			
						}
					}
					old_progress = that.mFa.www.progress;
					that.onConnectProgress(that.mFa.www.progress);
					// タイムアウトチェック.
					if (time_out > TIME_OUT_MAX) {
						// Setting retry to the maximum makes ERROR give up at once instead of
						// retrying a stalled download.
						that.current.retry = MAX_RETRY_COUNT;
						that.setState(WWW_STATE.ERROR);
					}
				}
			}
			public void end(CFileAccessEngine that) {
				time		= 0;
				time_out	= 0;
			}
		}

		/*
		 * 受信成功.
		 */
		private class CComplete : IState<CFileAccessEngine> {
			public CComplete() {}
			public void begin(CFileAccessEngine that) {
				if (that.mFa.www == null) {
					that.setState(WWW_STATE.ERROR);
					return;
				}
				// The callbacks run inside dispatch. On failure the request is held in RETRY_WAIT
				// with its retry count reset.
				int result = that.dispatch(that.mFa, that.current);
				if (result != 0) {
					that.current.retry = 0;
					if (that.mFa != null) {
						that.mFa.dispose();
					}
					that.mFa = null;
					that.setState(WWW_STATE.RETRY_WAIT);
					return;
				}
				that.setState(WWW_STATE.READY);
			}
			public void update(CFileAccessEngine that) {
			}
			public void end(CFileAccessEngine that) {
			}
		}

		/*
		 * 受信失敗.
		 */
		private class CError : IState<CFileAccessEngine> {
			public CError() {}
			public void begin(CFileAccessEngine that) {
				// retry counts the attempts after the first one. Each failure raises it through 1
				// to 5 and reconnects, so a URL is tried up to six times before the engine gives
				// up.
				if (that.current.retry < MAX_RETRY_COUNT) {
					that.onConnectRetry(++that.current.retry);
					if (that.mFa.www != null) {
						that.mFa.www.Dispose();
						that.mFa.www = null;
					}
					that.setState(WWW_STATE.CONNECT);
				} else {				//リトライ回数オーバー
					string log = "FAE null";
					if (that.mFa != null) {
						if (that.mFa.www != null) {
							log = "FAE url:" + that.mFa.www.url + " error:" + that.mFa.www.error;
						}
					}
 					that.current.retry = 0;
					// Requests without a time stamp give up quietly, handing the failed access to
					// the callback and to the callers waiting on the same URL, and moving on.
					if (!that.current.isTimeStamp) {
						that.current.act(that.mFa);
						that.releaseAccess(that.current.url, that.mFa);
						that.setState(WWW_STATE.READY);
						return;
					}
					// Requests with a time stamp, every AssetBundle request among them, are held
					// in RETRY_WAIT, and the failure text goes to onConnectFailer.
					that.onConnectFailer(log);
					if (that.mFa != null) {
						that.mFa.dispose();
					}
					that.mFa = null;
					that.setState(WWW_STATE.RETRY_WAIT);
				}
			}
			public void update(CFileAccessEngine that) {
			}
			public void end(CFileAccessEngine that) {
			}
		}
		/**
		 * リトライ待機.
		 */
		private class CRetryWait : IState<CFileAccessEngine> {
			public CRetryWait() {}
			/// <summary>
			/// RETRY_WAIT does nothing on update. It is left only through retrySend, cancelSend or
			/// cancel.
			/// </summary>
			public void begin(CFileAccessEngine that) {
				that.onRetryWait(that.current.url);
			}
			public void update(CFileAccessEngine that) {
			}
			public void end(CFileAccessEngine that) {
			}
		}
	}
}
