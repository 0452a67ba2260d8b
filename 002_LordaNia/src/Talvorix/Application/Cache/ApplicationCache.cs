/*
 * A static facade over one lazily created cache backend. A backend exists only on Android, where
 * it is an AndroidAppCache on a new GameObject; on other platforms Save and Load log a message and
 * return, and Load never invokes its callback.
 */
using System;
using UnityEngine;

namespace Talvorix.Application.Cache
{
    /// <summary>
    /// アプリケーション内で共有するデータ
    /// </summary>
    public class ApplicationCache : MonoBehaviour
    {
        #region 定数

        #endregion

        #region フィールド変数

        /// <summary>
        /// キャッシュ保存と取得に使う
        /// </summary>
        private static IAppCache mAppCache;

        #endregion

        #region プロパティ

        /// <summary>
        /// キャッシュ保存と取得に使うインスタンス
        /// </summary>
        private static IAppCache AppCache
        {
            // Off Android, mAppCache stays null, so CreateInstance runs again (and returns null)
            // on every access.
            get { return mAppCache ?? (mAppCache = CreateInstance()); }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// AppCacheのインスタンスを作成します
        /// </summary>
        private static IAppCache CreateInstance()
        {
            // Only the Android runtime gets a backend, and this includes the editor on any host.
            if (UnityEngine.Application.platform != RuntimePlatform.Android)
            {
                return null;
            }

            // String格納用のGameObject
            var obj = new GameObject("ApplicationCache");

            // AddComponent triggers AndroidAppCache.Awake, which registers this object's name with
            // the Java side.
            return obj.AddComponent<AndroidAppCache>();
        }

        /// <summary>
        /// 保存します
        /// </summary>
        /// <param name="key"> キー </param>
        /// <param name="value"> 保存する値 </param>
        public static void Save(string key, string value)
        {
            if (AppCache == null)
            {
                // Save does nothing on non-Android platforms apart from logging.
                Debug.Log("UnityEditorでは使用出来ません。");
                return;
            }

            AppCache.Save(key, value);
        }

        /// <summary>
        /// 取得します
        /// </summary>
        /// <param name="key"> キー </param>
        /// <param name="callback"> 完了時の処理 </param>
        public static void Load(string key, Action<string> callback)
        {
            if (AppCache == null)
            {
                // The callback is dropped here, so callers waiting on it never continue.
                Debug.Log("UnityEditorでは使用出来ません。");
                return;
            }
            AppCache.Load(key, callback);
        }

        #endregion

        #region プライベートメソッド

        #endregion

        #region Debug

        #endregion
    }
}
