/*
 * Stores string key/value pairs through a Java class. Save forwards directly. Load queues its
 * callback and asks the Java side to answer through LoadJS, and Awake registers this GameObject's
 * name with that class. Replies are matched to queued callbacks in first-in, first-out order, so
 * each answer is taken to belong to the oldest pending Load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Talvorix.Application.Cache
{
    public sealed class AndroidAppCache : BaseAppCache
    {
        #region 定数

        #endregion

        #region フィールド変数

        private readonly AndroidJavaClass mSharedPreferences;

        /// <summary>
        /// Pending Load callbacks are held here in request order.
        /// </summary>
        private readonly List<Action<string>> mLoadEventList = new List<Action<string>>();

        #endregion

        #region プロパティ

        #endregion

        #region クラスイベント

        public AndroidAppCache()
        {
            // The constructor only binds the Java class; Init runs later, in Awake.
            mSharedPreferences = new AndroidJavaClass("com.talvorix.shared.SharedPreferencesCommon");
        }

        protected override void Awake()
        {
            base.Awake();
            // base.Awake runs first, so the object is kept across scene loads before its name is
            // passed to the Java side.
            this.mSharedPreferences.CallStatic("Init", this.gameObject.name);
        }

        #endregion

        #region メソッド

        public override void Save(string key, string value)
        {
            this.mSharedPreferences.CallStatic("Save", key, value);
        }

        public override void Load(string key, Action<string> callback)
        {
            mLoadEventList.Add(callback);
            // "LoadJS" names the method that receives the reply.
            this.mSharedPreferences.CallStatic("Load", "LoadJS", key);
        }

        #endregion

        #region プライベートメソッド

        private void LoadJS(string data)
        {
            // A reply with no pending callback is dropped.
            if (mLoadEventList.Count == 0)
            {
                return;
            }

            // Remove deletes the first matching entry, which is this head element, so the queue
            // shrinks by one per reply.
            var first = mLoadEventList.First();
            mLoadEventList.Remove(first);

            // A null callback is still dequeued, so later replies stay aligned with their
            // requests.
            if (first == null)
            {
                // android の処理で失敗した場合
                return;
            }
            first(data);
        }

        #endregion

        #region Debug

        #endregion
    }
}
