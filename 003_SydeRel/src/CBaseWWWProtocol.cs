/*
 * Base for request protocols that share one network engine: bindEngine stores the engine, send and
 * mock_send pass a request on to it, and subclasses override getEntryPoint, dispatch and the event
 * hooks. Every default does nothing useful: the entry point is empty, both dispatchers return true
 * and each hook has an empty body. A protocol must be bound before it sends, because both send
 * paths call through the stored engine.
 */
using UnityEngine;

namespace SydeRel {
	/*
	 * Base Protocol.
	 */
	public class CBaseWWWProtocol {
		/*
		 * Error Reason
		 */
		public enum ERROR_REASON {
			NO_DATA = 0,		// データなし.
			PARAM_BROKEN,		// パラメータ破損.
			RPC_UNKNOWN,		// 未知のRPC.
			RESPONSE_EMPTY,		// 空の応答.
			RESPONSE_MALFORMED,	// 不正な応答.
			RESPONSE_NOT_IMPLEMENT,	// 未実装の応答.
			ILLEGAL_PACKET,		// 不正なパケット.
			ILLEGAL_DATA,		// 不正なデータ.
		}
		// NetGameEngine.
		private CWWWNetworkGameEngine mNE;
	
		/*
		 * Constructor.
		 */
		public CBaseWWWProtocol() {
		}
		/*
		 *  NetGameEngineをバインドする.
		 */
		public void bindEngine(CWWWNetworkGameEngine engine) {
			mNE = engine;
		}
		/*
		 *  NetGameEngineをアンバインドする.
		 */
		public void unBindEngine() {
			mNE = null;
		}
		/*
		 * エンジンを取得する.
		 */
		public CWWWNetworkGameEngine getEngine() { return mNE; }
		/*
		 * エントリーポイントを取得する.
		 */
		public virtual string getEntryPoint() { return string.Empty; }
		/*
		 * HTTP Request.
		 */
		protected virtual bool send(CWWWNetworkParameter param) {
			// The return value is always true, so it says nothing about how the request turns out.
			mNE.request(param);
			return true;
		}
		/*
		 * MOCK Request.
		 */
		protected virtual bool mock_send(string param) {
			mNE.mock_request(param);
			return true;
		}
		/*
		 * Dispatcher.
		 */
		public virtual bool dispatch(string data, CWWWNetworkParameter current) { return true; }
		/*
		 * Dispatcher.
		 */
		public virtual bool mock_dispatch(string data) { return true; }
		/*
		 * Events.
		 */
		public virtual void onRequested(int rpc)					{ }
		/// <summary>
		/// The hooks are empty by default, so a subclass overrides only the events it handles.
		/// </summary>
		public virtual void onConnectBegin(int rpc, byte[] data)	{ }
		public virtual void onConnectSuccess(int rpc)				{ }
		public virtual void onConnectFailer(int rpc)				{ }
		public virtual void onConnectRetry(int count)				{ }
		public virtual void onRetryWait(int rpc)					{ }
		public virtual void onError(ERROR_REASON reason)			{ }
		public virtual void onConnectProgress(float progress, float timeout, int rpc) { }
		public virtual void onCookieProcess(string cookie) { }
		public virtual void onResultError(int rpc) { }

	}
}
