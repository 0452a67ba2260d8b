/*
 * Abstract base for platform Facebook wrappers: it keeps its GameObject across scene loads,
 * reports init state from FB.IsInitialized, and wraps the init callback for FB.Init, leaving Login
 * and Feed to subclasses.
 */
using System;
using UnityEngine;

namespace SnsLibrary.Facebook
{
	public abstract class FacebookBase : MonoBehaviour, IFacebook
	{
		public bool IsInitCalled
		{
			get { return FB.IsInitialized; }
		}


		/// <summary>
		/// Subclasses that don't override this always report not logged in.
		/// </summary>
		public virtual bool IsLoggedIn
		{
			get { return false; }
		}

		#region NGUIのイベント

		protected virtual void Awake()
		{
			// 先に生成しているパネルが消えてしまう対策。
			DontDestroyOnLoad( gameObject );
		}

		#endregion

		#region Init

		// 初期化処理
		public void Init( Action onInit )
		{
			// 処理が終わったら、前の処理に渡された処理を呼ぶ。
			var d = new global::Facebook.InitDelegate(() =>  { if( onInit != null ) onInit();} );
            // The lambda checks onInit for null, so callers may pass null.
            FB.Init(d);
		}
		#endregion

        public abstract void Login(string scope, Action<FBResult> onSuccess, Action<FBResult> onFailure);

        public abstract void Feed(string message, Action onSuccess, Action onFailure);
	}
}
