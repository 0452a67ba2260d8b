/*
 * Bridges in-app billing to a Java helper class on Android. Requests go out as static calls on the
 * helper, and results come back as string messages to the public On... handlers. Each request
 * stores its caller's callbacks in fields, so a newer request of the same kind replaces the
 * callbacks of an older one that is still waiting. Dispatch runs a request at once when mIsInit is
 * set; otherwise it parks the request as the init-success continuation. A successful purchase
 * message is saved through ApplicationCache under RECEIPT_KEY, and ReceiptDestroy and Restore work
 * on that same entry.
 */
using System;
using UnityEngine;
using SydeRel;

using Talvorix.Application.Cache;

namespace BillingLibrary
{
    /// <summary>
    /// アイテムの管理
    /// </summary>
    public class BillingAndroid : BillingBase
    {
        #region 定数

        #endregion

        #region フィールド変数

        /// <summary>
        /// 初期化が完了したらTrue
        /// </summary>
        private bool mIsInit;

        /// <summary>
        /// BillingのC#とAndroidの橋渡しをするクラス
        /// </summary>
        private AndroidJavaObject mBillingHelper;

        /// <summary>
        /// The init callbacks start as no-op lambdas, so OnInitSuccess and OnInitFailure can invoke
        /// them without a null check even if they arrive before any request is made.
        /// </summary>
        private Action mOnInitSuccess = () => { };
        private Action mOnInitFailure = () => { };

        /// <summary>
        /// Both GetDetail overloads share these two fields, so the single and array forms report
        /// through the same slot.
        /// </summary>
        private Action<string> mOnGetDetailSuccess = (a) => { };
        private Action<string> mOnGetDetailFailure = (a) => { };

        /// <summary>
        /// The purchase callbacks are overwritten by each Buy call and read by OnBuySuccess and
        /// OnBuyFailure.
        /// </summary>
        private Action<string> mOnBuySuccess = (a) => { };
        private Action<string> mOnBuyFailure = (a) => { };

        private Action<string> mOnRestoreSuccess = (a) => { };
        private Action<string> mOnRestoreFailure = (a) => { };

        #endregion

        #region プロパティ

        #endregion

        #region クラスイベント

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BillingAndroid()
        {
            // This stays false until a success reply runs a continuation that sets it; until then
            // every request goes through the deferred path in Dispatch.
            this.mIsInit = false;

            // The helper is a Java class, not an instance, so every call to it is made with
            // CallStatic.
            this.mBillingHelper = new AndroidJavaClass("com.talvorix.billing.BillingHelper");
        }

        #endregion

        #region メソッド

        /// <summary>
        /// This is the ApplicationCache key under which the last purchase message is stored;
        /// OnBuySuccess, ReceiptDestroy and Restore all use it.
        /// </summary>
        private static readonly string RECEIPT_KEY = "qaswedrftgyhujikolpqawedrftgyhujikjncxvmzmxnafeuiaashdh";

        /// <summary>
        /// 初期化を行います
        /// </summary>
        public override void Initialize()
        {
            // Initialize replaces mOnInitSuccess after the call, which discards any request that
            // Dispatch parked before Initialize ran.
            this.mBillingHelper.CallStatic("Init", false);

            // コールバックの内容を定義
            this.mOnInitSuccess = () =>
            {
                this.mIsInit = true;
            };
        }

        public override void ReceiptDestroy()
        {
            // The receipt is overwritten with an empty string rather than removed, so a later
            // Restore hands the empty string to its action.
            ApplicationCache.Save(RECEIPT_KEY, string.Empty);
        }
        
        /// <summary>
        /// 初期化が完了していない場合は初期化もする実行直前メソッド
        /// </summary>
        /// <param name="onSuccess"> 成功時の処理 </param>
        /// <param name="onFailure"> 失敗時の処理 </param>
        private void Dispatch(Action onSuccess, Action onFailure)
        {
            // Before init, only one continuation is kept. If two requests arrive before the
            // success reply, the second overwrites the first and only the second runs.
            if (!this.mIsInit)
            {
                this.mOnInitSuccess = () =>
                {
                    // 初期化後に開発者のcallbackを実行する
                    onSuccess();
                    // mIsInit is set only after the caller's request has run, so if that request
                    // throws, the flag stays false.
                    this.mIsInit = true;
                };

                this.mOnInitFailure = () =>
                {
                    // 初期化後に開発者のcallbackを実行する
                    onFailure();
                    this.mIsInit = false; // 念のため
                };
            }
            else
            {
                // Once initialized, the request runs synchronously on the caller's stack.
                onSuccess();
            }
        }

        public override void Restore(Action<string> action)
        {
            // Restore's failure branch is empty, so if init fails, the action is never called.
            this.Dispatch(() =>
            {
                // The value arrives later through ApplicationCache's callback; off Android,
                // ApplicationCache logs and returns without ever invoking it.
                ApplicationCache.Load(RECEIPT_KEY, (string value) =>
                {
                    action(value);
                });
            },
            () =>
            {
                // 失敗時の処理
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
            // A null callback is replaced with a no-op, so OnGetDetailSuccess and
            // OnGetDetailFailure can invoke the field unconditionally.
            this.mOnGetDetailSuccess = onSuccess ?? ((a) => { });
            this.mOnGetDetailFailure = onFailure ?? ((a) => { });

            this.Dispatch(() =>
            {
                this.mBillingHelper.CallStatic("GetDetail", item);
            },
            () => 
            {
                // 失敗時の処理
            });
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

            Dispatch(() =>
            {
                // One native call is made per id, and every reply goes to the same stored
                // callbacks. An empty array makes no call, so neither callback fires.
                for (int i = 0; i < item.Length; i++)
                {
                    this.mBillingHelper.CallStatic("GetDetail", item[i]);
                }
            },
            () => 
            {
                // 失敗時の処理
            });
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

            Dispatch(() =>
            {
                this.mBillingHelper.CallStatic("Buy", item);
            },
            () => 
            {
                // 失敗時の処理
            });
        }

        #endregion

        #region プライベートメソッド

        #endregion

        #region Debug

        /// <summary>
        /// 初期化成功時のcallback
        /// </summary>
        public void OnInitSuccess(string message)
        {
            // This forwards to whatever continuation is current; after Dispatch, that is the
            // caller's request followed by setting mIsInit.
            this.mOnInitSuccess();
        }

        /// <summary>
        /// 初期化失敗時のcallback
        /// </summary>
        public void OnInitFailure(string message)
        {
            this.mOnInitFailure();
        }

        /// <summary>
        /// 商品情報取得成功の場合のcallback
        /// </summary>
        public void OnGetDetailSuccess(string message)
        {
            this.mOnGetDetailSuccess(message);
        }

        /// <summary>
        /// 商品情報取得失敗の場合のcallback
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
            // The caller's callback runs before the receipt is saved, so an exception in it leaves
            // the receipt unsaved.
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
