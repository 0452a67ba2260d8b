/*
 * Implements the billing contract on iOS by calling native functions that are linked into the app
 * binary. It has no init gating: each request is passed to native code at once, after its
 * callbacks have been stored in fields. Results come back as messages to the public On...
 * handlers. OnBuySuccess also stores the message under RECEIPT_KEY through ApplicationCache.
 * Because ApplicationCache only creates a backend on Android, Save logs and returns here, and
 * Restore never calls its action.
 */
using System;
using UnityEngine;
using System.Runtime.InteropServices;

using Talvorix.Application.Cache;

using SydeRel;

namespace BillingLibrary
{
    /// <summary>
    /// 課金処理を管理
    /// </summary>
    public class BillingiOS : BillingBase
    {
        #region 定数

        #endregion

        #region フィールド変数

        private string mReceipt;

        #endregion

        #region プロパティ

        #endregion

        #region DLLImport

        /// <summary>
        /// With "__Internal", the symbol is resolved from code statically linked into the app
        /// itself, not from a separately loaded library.
        /// </summary>
        [DllImport("__Internal")]
        private static extern void initialize_(bool debugEnable);

        [DllImport("__Internal")]
        private static extern void checkRequestProductData_(string item);

        /// <summary>
        /// The managed string array is marshalled to native code in a single call, unlike Android,
        /// which makes one call per id.
        /// </summary>
        [DllImport("__Internal")]
        private static extern void checkRequestProductList_(string[] item);

        /// <summary>
        /// Buy passes the product id to this entry point.
        /// </summary>
        [DllImport("__Internal")]
        private static extern void sgasdgfpoDDAfdlkfxikczjvlkjlk(string item);

        [DllImport("__Internal")]
        private static extern string OPPPDkdjkeiuftoto();

        [DllImport("__Internal")]
        private static extern void ssadfSkeiruDDiduhujiko(string receiptData);


        #endregion

        #region クラスイベント

        /// <summary>
        /// The defaults are no-ops, so a native reply that arrives before any request still has
        /// something to invoke.
        /// </summary>
        private Action<string> mOnGetDetailSuccess = new Action<string>((string a) => { });
        private Action<string> mOnGetDetailFailure = new Action<string>((string a) => { });

        private Action<string> mOnBuySuccess = new Action<string>((string a) => { });
        private Action<string> mOnBuyFailure = new Action<string>((string a) => { });

        #endregion

        #region メソッド

        /// <summary>
        /// This key is shared by OnBuySuccess, ReceiptDestroy and Restore.
        /// </summary>
        private static readonly string RECEIPT_KEY = "iuasfdakxmzvsfjknzsmzncmxzeafpqoqpkkjzsfasdumxcvnzsjfhureiuasfdakxmzvsfjknzsmzncmxzeafpqoqpkkjzsfasdumxcvnzsjfhure";

        /// <summary>
        /// 初期化を行います
        /// </summary>
        public override void Initialize()
        {
            // Initialize does not wait for or track completion; the other methods do not depend on
            // it.
            initialize_(false);
        }

        /// <summary>
        /// レシート削除
        /// </summary>
        public override void ReceiptDestroy()
        {
            // On this platform, ApplicationCache has no backend, so this only logs.
            ApplicationCache.Save(RECEIPT_KEY, string.Empty);
        }

        /// <summary>
        /// レシート復元
        /// </summary>
        public override void Restore(Action<string> action)
        {
            // ApplicationCache.Load returns without calling back when not running on Android, so
            // action is never invoked here.
            ApplicationCache.Load(RECEIPT_KEY, (string value) =>
            {
                action(value);
            });
        }

        /// <summary>
        /// 購入可能商品の詳細リクエストを行います（単品）
        /// </summary>
        /// <param name="item"> 商品ID </param>
        /// <param name="onSuccess"> 成功時のcallback </param>
        /// <param name="onFailure"> 失敗時のcallback </param>
        public override void GetDetail(string item, Action<string> onSuccess, Action<string> onFailure)
        {
            // Each call replaces the callbacks of any detail request that is still waiting, and
            // null becomes a no-op.
            this.mOnGetDetailSuccess = onSuccess ?? ((a) => { });
            this.mOnGetDetailFailure = onFailure ?? ((a) => { });

            checkRequestProductData_(item);
        }

        /// <summary>
        /// 購入可能商品の詳細リクエストを行います（複数）
        /// </summary>
        /// <param name="item"> 商品ID </param>
        /// <param name="onSuccess"> 成功時のcallback </param>
        /// <param name="onFailure"> 失敗時のcallback </param>
        public override void GetDetail(string[] item, Action<string> onSuccess, Action<string> onFailure)
        {
            this.mOnGetDetailSuccess = onSuccess ?? ((a) => { });
            this.mOnGetDetailFailure = onFailure ?? ((a) => { });

            // Unlike the Android version, an empty array is still passed to native code.
            checkRequestProductList_(item);
        }

        /// <summary>
        /// 購入リクエストを行います
        /// </summary>
        /// <param name="item"> 商品ID </param>
        /// <param name="onSuccess"> 成功時のcallback </param>
        /// <param name="onFailure"> 失敗時のcallback </param>
        public override void Buy(string item, Action<string> onSuccess, Action<string> onFailure)
        {
            this.mOnBuySuccess = onSuccess ?? ((a) => { });
            this.mOnBuyFailure = onFailure ?? ((a) => { });

            // Null callbacks have already been swapped for no-ops, so the reply handlers are safe
            // to call.
            sgasdgfpoDDAfdlkfxikczjvlkjlk(item);
        }

        #endregion

        #region プライベートメソッド

        #endregion

        #region Debug

        /// <summary>
        /// 成功の場合のcallback
        /// </summary>
        public void OnGetDetailSuccess(string message)
        {
            this.mOnGetDetailSuccess(message);
        }

        /// <summary>
        /// 失敗の場合のcallback
        /// </summary>
        public void OnGetDetailFailure(string message)
        {
            this.mOnGetDetailFailure(message);
        }

        /// <summary>
        /// 購入成功の場合のcallback
        /// </summary>
        public void OnBuySuccess(string message)
        {
            // The caller's callback runs first; then the message is saved as the receipt, which
            // only logs on this platform.
            this.mOnBuySuccess(message);

            // アプリ内へ保存する
            ApplicationCache.Save(RECEIPT_KEY, message);
        }

        /// <summary>
        /// 購入失敗の場合のcallback
        /// </summary>
        public void OnBuyFailure(string message)
        {
            this.mOnBuyFailure(message);
        }

        #endregion
    }
}
