using System;
using UnityEngine;

namespace BillingLibrary
{
    /// <summary>
    /// アイテムの管理
    /// </summary>
    public class BillingManager : MonoBehaviour
    {
        #region 定数

        private static readonly string OBJECT_NAME = "BillingGameObject_Instance";

        #endregion

        #region フィールド変数

        private static IBilling mInstance;

        #endregion

        #region プロパティ

        /// <summary>
        /// 内部設計がシングルトンになっています
        /// </summary>
        private static IBilling Billing
        {
            get { return mInstance ?? (mInstance = CreateInstance()); }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// インスタンス作成
        /// </summary>
        private static IBilling CreateInstance()
        {
            var gameObject = new GameObject(OBJECT_NAME);
            DontDestroyOnLoad(gameObject);
#if UNITY_EDITOR 
            return gameObject.AddComponent<BillingAndroid>();
#elif UNITY_IOS || UNITY_ANDORIG
            return gameObject.AddComponent<BillingiOS>();
#else
            return gameObject.AddComponent<BillingAndroid>();
#endif
        }

        /// <summary>
        /// Androidは初期化が何度も呼び出されていると正常に動作しない
        /// Androidは内部で初期化している
        /// </summary>
        public static void Initialize()
        {
            Billing.Initialize();
        }

        /// <summary>
        /// レシート削除
        /// </summary>
        public static void ReceiptDestroy()
        {
            Billing.ReceiptDestroy();
        }

        /// <summary>
        /// レシート復元
        /// </summary>
        /// <param name="action"> 取得したレシートを受け取る処理 </param>
        public static void Restore(Action<string> action)
        {
            Billing.Restore(action);
        }

        /// <summary>
        /// 購入可能商品の詳細リクエストを行います（単品）
        /// </summary>
        /// <param name="item"> 商品ID </param>
        /// <param name="onSuccess"> 成功時のcallback </param>
        /// <param name="onFailure"> 失敗時のcallback </param>
        public static void GetDetail(string item, Action<string> onSuccess, Action<string> onFailure)
        {
            onFailure = onFailure ?? ((a) => { });
            Billing.GetDetail(item, onSuccess, onFailure);
        }

        /// <summary>
        /// 購入可能商品の詳細リクエストを行います（複数）
        /// </summary>
        /// <param name="item"> 商品ID </param>
        /// <param name="onSuccess"> 成功時のcallback </param>
        /// <param name="onFailure"> 失敗時のcallback </param>
        public static void GetDetail(string[] item, Action<string> onSuccess, Action<string> onFailure)
        {
            onFailure = onFailure ?? ((a) => { });
            Billing.GetDetail(item, onSuccess, onFailure);
        }

        /// <summary>
        /// 購入リクエストを行います
        /// </summary>
        /// <param name="item"> 商品ID </param>
        /// <param name="onSuccess"> 成功時のcallback </param>
        /// <param name="onFailure"> 失敗時のcallback </param>
        public static void Buy(string item, Action<string> onSuccess, Action<string> onFailure)
        {
            onFailure = onFailure ?? ((a) => { });
            Billing.Buy(item, onSuccess, onFailure);
        }

        #endregion

        #region プライベートメソッド

        #endregion

        #region Debug

        #endregion
    }
}
