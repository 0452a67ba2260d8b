using System;
using UnityEngine;

namespace BillingLibrary
{
    /// <summary>
    /// Billingの基底クラス
    /// </summary>
    public abstract class BillingBase : MonoBehaviour, IBilling
    {
        #region 定数

        #endregion

        #region フィールド変数

        #endregion

        #region プロパティ

        #endregion

        #region クラスイベント

        #endregion

        #region メソッド

        /// <summary>
        /// 初期化（APPLICATION内で一度のみ）
        /// </summary>
        public abstract void Initialize();

        /// <summary>
        /// レシート削除
        /// </summary>
        public abstract void ReceiptDestroy();

        /// <summary>
        /// レシート復元
        /// </summary>
        /// <param name="action"> 取得したレシートを受け取る処理 </param>
        public abstract void Restore(Action<string> action);

        /// <summary>
        /// 購入可能商品の詳細リクエストを行います（単品）
        /// </summary>
        /// <param name="item"> 商品ID </param>
        /// <param name="onSuccess"> 成功時のcallback </param>
        /// <param name="onFailure"> 失敗時のcallback </param>
        public abstract void GetDetail(string item, Action<string> onSuccess, Action<string> onFailure);

        /// <summary>
        /// 購入可能商品の詳細リクエストを行います（複数）
        /// </summary>
        /// <param name="item"> 商品ID </param>
        /// <param name="onSuccess"> 成功時のcallback </param>
        /// <param name="onFailure"> 失敗時のcallback </param>
        public abstract void GetDetail(string[] item, Action<string> onSuccess, Action<string> onFailure);

        /// <summary>
        /// 購入リクエストを行います
        /// </summary>
        /// <param name="item"> 商品ID </param>
        /// <param name="onSuccess"> 成功時のcallback </param>
        /// <param name="onFailure"> 失敗時のcallback </param>
        public abstract void Buy(string item, Action<string> onSuccess, Action<string> onFailure);

        #endregion

        #region プライベートメソッド

        #endregion

        #region Debug

        #endregion
    }
}
