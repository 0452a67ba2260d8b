/*
 * Abstract base for cache backends: it keeps the backend's GameObject alive across scene loads and
 * leaves string Save and callback-based Load to subclasses.
 */
using System;
using UnityEngine;

namespace Talvorix.Application.Cache
{
    public abstract class BaseAppCache : MonoBehaviour, IAppCache
    {
        #region 定数

        #endregion

        #region フィールド変数

        #endregion

        #region プロパティ

        #endregion

        #region クラスイベント

        protected virtual void Awake()
        {
            // Subclasses that override Awake must call this base version to keep the object across
            // scene loads, as AndroidAppCache does.
            DontDestroyOnLoad(this.gameObject);
        }

        #endregion

        #region メソッド

        public abstract void Save(string key, string value);

        public abstract void Load(string key, Action<string> callback);

        #endregion

        #region プライベートメソッド

        #endregion

        #region Debug

        #endregion
    }
}
