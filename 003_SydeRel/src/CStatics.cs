/*
 * Keeps one running ulong total for each STATICS_TYPE. inc adds n to a counter, and getCounter
 * reads it, both indexed by the enum value.
 */
namespace SydeRel {
        public class CStatics {
		/*
		 * Statistics_type.
		 */
		public enum STATICS_TYPE {
			RETRY_COUNT = 0,			// リトライカウンタ.
			ERROR_COUNT,				// エラーカウンタ.
			SEND_COUNT,					// 送信カウンタ.
			RECV_COUNT,					// 受信カウンタ.
			SEND_BYTE,					// 送信サイズカウンタ.
			RECV_BYTE,					// 受信サイズカウンタ.
			/// <summary>
			/// SIZEOF must stay last, because it sizes the counter array.
			/// </summary>
			SIZEOF,
		}
		private ulong[] counter;
		public CStatics() {
			counter = new ulong[(int)STATICS_TYPE.SIZEOF];
		}
		//! カウント.
		public void inc(CStatics.STATICS_TYPE t, ulong n)	{ counter[(int)t] += n; }
		//! カウンタ取得.
		public ulong getCounter(CStatics.STATICS_TYPE e)	{ return counter[(int)e]; }
	}
}
