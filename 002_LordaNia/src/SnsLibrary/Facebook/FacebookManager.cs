using System;
using UnityEngine;

namespace SnsLibrary.Facebook
{
	public static class FacebookManager
	{
		/// <summary>
		/// Androidの機能を実装したFacebook。
		/// </summary>
		/// <returns>The instance.</returns>
		static IFacebook CreateInstance()
		{
			var go = new GameObject( "FacebookGameObject_Instance" );
			// The Android implementation is always used, whatever the platform.
			return go.AddComponent<FacebookAndroid>();
		}

		/// <summary>
		/// Facebook実体。
		/// </summary>
		static IFacebook mFacebook;
		static IFacebook Facebook
		{
			// Any member access creates the GameObject, even just reading IsInitCalled.
			get { return mFacebook ?? ( mFacebook = CreateInstance() ); }
		}

		/// <summary>
		/// FacebookSDKが初期化済みかどうか。
		/// </summary>
		public static bool IsInitCalled
		{
			get { return Facebook.IsInitCalled; }
		}

		/// <summary>
		/// Facebookにログイン済みかどうか。
		/// </summary>
		public static bool IsLoggedIn
		{
			get { return Facebook.IsLoggedIn; }
		}

		#region Init

		/// <summary>
		/// 初期化処理。Deep Linkは未対応。
		/// </summary>
		/// <param name="onInit">処理完了時のアクション（Initに渡すデリゲートにラップされる）。</param>
		public static void Init( Action onInit = null )
		{
			// 処理を既にinit済なら初期化処理は行わない。
			if( IsInitCalled )
			{
				// onInit is still called on this path, so callers waiting on it can continue.
				Debug.Log( "FacebookSDKは既に初期化されています。" );
				if( onInit != null )
				{
					onInit();
				}
				return;
			}

			// 初期化処理を実行する。
			Facebook.Init( onInit );
		}

		#endregion

		#region Login

		/// <summary>
		/// Logins the action.
		/// </summary>
		/// <param name="scope">Scope.</param>
		/// <param name="onSuccess">On success.</param>
		/// <param name="onFailure">On failure.</param>
		public static void Login( string scope, Action<FBResult> onSuccess = null, Action<FBResult> onFailure = null )
		{
			// 失敗時のアクションが指定されていない場合は、null以外の中身の空のアクションを代入する。
			onFailure = onFailure ?? ( a => { } );

			// 初期化チェック。引っ掛かったらログイン失敗時アクションを実行し、ログインとかしない。
			if( !CheckInit() )
			{
				// FacebookSDKが初期化される前にログイン処理が呼ばれました。
				var message = "error. FacebookSDKが初期化される前にログイン処理が呼ばれました。";
				// Built here so onFailure receives the same type as an SDK failure.
				var result = new FBResult( message, null );
				onFailure( result );
				return;
			}

			// onFailure is never null here; a null onSuccess becomes an empty action downstream.
			Facebook.Login( scope, onSuccess, onFailure );
		}

		#endregion

		#region Feed

		/// <summary>
		/// メッセージを投稿する。
		/// </summary>
		/// <param name="message">Message.</param>
		/// <param name="onSuccess">On success.</param>
		/// <param name="onFailure">On failure.</param>
		public static void Feed( string message, Action onSuccess = null, Action onFailure = null )
		{
			// 失敗時のアクションが指定されていない場合は、null以外の中身の空のアクションを代入する。
			onFailure = onFailure ?? ( () => { } );

			// 初期化チェック。引っ掛かったら投稿失敗時アクションを実行し、投稿しない。
			if( !CheckInit() )
			{
				// No reason is passed; only the log tells an init failure from a login failure.
				onFailure();
				return;
			}

			// ログインチェック。引っ掛かったら投稿失敗時アクションを実行し、投稿しない。
			if( !CheckLogin() )
			{
				onFailure();
				return;
			}

			// The manager's checks passed, but whether the post succeeds is only known when the
			// helper's message comes back.
			Facebook.Feed( message, onSuccess, onFailure );
		}

		#endregion

		#region チェック系

		/// <summary>
		/// FacebookSDKの初期化がされているかチェックする。
		/// </summary>
		/// <returns></returns>
		private static bool CheckInit()
		{
			if( !IsInitCalled )
			{
				Debug.LogError( "FacebookSDKが初期化されていません。" );
			}

			return IsInitCalled;
		}

		/// <summary>
		/// Facebookにログイン済みかチェックする。
		/// </summary>
		/// <returns></returns>
		private static bool CheckLogin()
		{
			if( !IsLoggedIn )
			{
				Debug.LogError( "ログインが完了していません。" );
			}

			return IsLoggedIn;
		}

		#endregion
	}
}
