using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace SydeRel {
	/*
	 * WWW Engine for the game protocol: posts each queued request's form to its protocol's entry
	 * point and hands the reply text to the protocol's dispatch. Sibling of CFileAccessEngine.
	 */
	public class CWWWNetworkGameEngine {
		/*
		 * State.
		 */
		public enum WWW_STATE {
			READY = 0,				// 0:待機中
			CONNECT,				// 1:接続中
			RECV_REQUEST_COMPLETE,	// 2:受信成功
			ERROR,					// 3:受信失敗
			RETRY_WAIT,				// 4:ウェイト
			SIZEOF
		}
		// max retry count.
		private const int	MAX_RETRY_COUNT	= 5;
		// seconds without a reply before giving up.
		private const float	TIME_OUT_MAX	= 60.0f;
		// send queue.
		private Queue<CWWWNetworkParameter> mSendQueue;
		// state manager.
		private CStateManager<CWWWNetworkGameEngine> mSm;
		// current parameter.
		private CWWWNetworkParameter current;
		// current connection.
		private WWW mWWW;
		// seq.
		private int mSeq;

		/*
		 * Constructor.
		 */
		public CWWWNetworkGameEngine() {
			mSendQueue = new Queue<CWWWNetworkParameter>();
			mSm = new CStateManager<CWWWNetworkGameEngine>(this, (int)WWW_STATE.SIZEOF);
			mSm.add((int)WWW_STATE.READY, new CReady());
			mSm.add((int)WWW_STATE.CONNECT, new CConnect());
			mSm.add((int)WWW_STATE.RECV_REQUEST_COMPLETE, new CComplete());
			mSm.add((int)WWW_STATE.ERROR, new CError());
			mSm.add((int)WWW_STATE.RETRY_WAIT, new CRetryWait());
			setState(WWW_STATE.READY);
			mSeq = 0;
		}

		/*
		 * リクエスト.
		 */
		public void request(CWWWNetworkParameter param) {
			mSendQueue.Enqueue(param);
			param.protocol.onRequested(param.rpc);
		}
		/*
		 * MOCK: a reply made on this side is dispatched as if it had come from the server.
		 */
		public void mock_request(string data) {
			if (current != null) {
				current.protocol.dispatch(data, current);
			}
		}
		/*
		 * パケット圧縮.
		 */
		public byte[] pack(byte[] data) {
			return GZipCompressor.Compress(data);
		}
		/*
		 * シーケンス.
		 */
		public int incrementSeq() {
			return ++mSeq;
		}
		/*
		 * Update.
		 */
		public void heartbeat() {
			mSm.update();
		}
		public WWW_STATE getState() { return (WWW_STATE)mSm.getState(); }
		public void setState(WWW_STATE state) { mSm.setState((int)state); }
		/*
		 * リトライ: resends the request that is waiting after a failure.
		 */
		public void retrySend() {
			if (getState() == WWW_STATE.RETRY_WAIT) {
				setState(WWW_STATE.CONNECT);
			}
		}
		/*
		 * 送信失敗: drops the request that is waiting after a failure.
		 */
		public void cancelSend() {
			if (getState() == WWW_STATE.RETRY_WAIT) {
				setState(WWW_STATE.READY);
			}
		}
		public void clearSendQueue() {
			mSendQueue.Clear();
		}
		/*
		 * The current request gets no more automatic retries.
		 */
		public void setRetryCountMax() {
			if (current != null) {
				current.retry = MAX_RETRY_COUNT;
			}
		}

		/*
		 * 待機中.
		 */
		private class CReady : IState<CWWWNetworkGameEngine> {
			public void begin(CWWWNetworkGameEngine that) {
				that.current = null;
				that.disposeWWW();
			}
			public void update(CWWWNetworkGameEngine that) {
				if (that.mSendQueue.Count > 0) {
					that.current = that.mSendQueue.Dequeue();
					that.setState(WWW_STATE.CONNECT);
				}
			}
			public void end(CWWWNetworkGameEngine that) {
			}
		}
		/*
		 * 接続中.
		 */
		private class CConnect : IState<CWWWNetworkGameEngine> {
			private float time;
			public void begin(CWWWNetworkGameEngine that) {
				time = 0;
				CWWWNetworkParameter param = that.current;
				Hashtable headers = new Hashtable();
				foreach (DictionaryEntry e in param.form.headers) {
					headers[e.Key] = e.Value;
				}
				foreach (DictionaryEntry e in param.header) {
					headers[e.Key] = e.Value;
				}
				byte[] data = param.form.data;
				that.disposeWWW();
				that.mWWW = new WWW(param.protocol.getEntryPoint(), data, headers);
				param.protocol.onConnectBegin(param.rpc, data);
			}
			public void update(CWWWNetworkGameEngine that) {
				time += Time.deltaTime;
				if (that.mWWW.error != null) {
					that.setState(WWW_STATE.ERROR);
				} else if (that.mWWW.isDone) {
					that.setState(WWW_STATE.RECV_REQUEST_COMPLETE);
				} else {
					that.current.protocol.onConnectProgress(that.mWWW.progress, time, that.current.rpc);
					// The protocol may have ended the wait itself.
					if (that.getState() == WWW_STATE.CONNECT && time > TIME_OUT_MAX) {
						that.current.retry = MAX_RETRY_COUNT;
						that.setState(WWW_STATE.ERROR);
					}
				}
			}
			public void end(CWWWNetworkGameEngine that) {
			}
		}
		/*
		 * 受信成功.
		 */
		private class CComplete : IState<CWWWNetworkGameEngine> {
			public void begin(CWWWNetworkGameEngine that) {
				WWW www = that.mWWW;
				if (www == null || !www.isDone || www.error != null) {
					that.setState(WWW_STATE.ERROR);
					return;
				}
				CWWWNetworkParameter param = that.current;
				if (www.responseHeaders != null) {
					foreach (KeyValuePair<string, string> h in www.responseHeaders) {
						if (string.Equals(h.Key, "SET-COOKIE", StringComparison.OrdinalIgnoreCase)) {
							param.protocol.onCookieProcess(h.Value);
						}
					}
				}
				// A batch the protocol refuses is not sent again: the protocol decides in
				// onRetryWait, and onConnectSuccess is kept for a batch it took.
				if (param.protocol.dispatch(www.text, param)) {
					that.setState(WWW_STATE.READY);
					param.protocol.onConnectSuccess(param.rpc);
				} else {
					param.retry = 0;
					that.setState(WWW_STATE.RETRY_WAIT);
				}
			}
			public void update(CWWWNetworkGameEngine that) {
			}
			public void end(CWWWNetworkGameEngine that) {
			}
		}
		/*
		 * 受信失敗.
		 */
		private class CError : IState<CWWWNetworkGameEngine> {
			public void begin(CWWWNetworkGameEngine that) {
				CWWWNetworkParameter param = that.current;
				if (param.retry < MAX_RETRY_COUNT) {
					param.protocol.onConnectRetry(++param.retry);
					that.setState(WWW_STATE.CONNECT);
				} else {
					param.retry = 0;
					param.protocol.onConnectFailer(param.rpc);
					that.setState(WWW_STATE.RETRY_WAIT);
				}
			}
			public void update(CWWWNetworkGameEngine that) {
			}
			public void end(CWWWNetworkGameEngine that) {
			}
		}
		/*
		 * リトライ待機: the protocol decides between retrySend and cancelSend.
		 */
		private class CRetryWait : IState<CWWWNetworkGameEngine> {
			public void begin(CWWWNetworkGameEngine that) {
				that.current.protocol.onRetryWait(that.current.rpc);
			}
			public void update(CWWWNetworkGameEngine that) {
			}
			public void end(CWWWNetworkGameEngine that) {
			}
		}

		private void disposeWWW() {
			if (mWWW != null) {
				mWWW.Dispose();
				mWWW = null;
			}
		}
	}
}
