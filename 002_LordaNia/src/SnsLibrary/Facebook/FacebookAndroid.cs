using System;
using UnityEngine;

namespace SnsLibrary.Facebook
{
	/// <summary>
	/// AndroidのFacebook機能を実装します。
	/// </summary>
	public class FacebookAndroid : FacebookBase
	{
		/// <summary>
		/// 初期化時に指定するスコープの標準値
		/// </summary>
		private string DEFAULT_PERMMISION = "publish_actions";

		/// <summary>
		/// UnityPlayer。
		/// </summary>
		private AndroidJavaObject mUnityPlayer = null;

		/// <summary>
		/// Facebook実行用クラス。
		/// </summary>
		private AndroidJavaObject mFacebookSDKHelper = null;

		/// <summary>
		/// ログインに成功した時に実行するアクション
		/// </summary>
		private event Action<FBResult> mOnLoginSuccess = a => { };

		/// <summary>
		/// ログインに失敗した時に実行するアクション
		/// </summary>
		private event Action<FBResult> mOnLoginFailure = a => { };

		/// <summary>
		/// 投稿に成功した時に実行するアクション
		/// </summary>
		private event Action mFeedSuccess = () => { };

		/// <summary>
		/// 投稿に失敗した時に実行するアクション
		/// </summary>
		private event Action mFeedFailure = () => { };

		public FacebookAndroid()
		{
		}

		protected override void Awake()
		{
			base.Awake();
			// AndroidのFacebook機能を提供する為のJava製のクラスオブジェクトを初期化する。
			mUnityPlayer = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" );
			// The helper reports feed results as messages sent to this object's name, calling
			// OnFeedSuccessJS or OnFeedFailureJS. Renaming those methods or the object drops the
			// callbacks.
			mFacebookSDKHelper = new AndroidJavaClass( "com.talvorix.facebook.facebooksdkhelper.FacebookSDKHelper" );

			// コールバックメッセージの送信先オブジェクトを設定する。
			mFacebookSDKHelper.CallStatic( "Init", gameObject.name );

			// 投稿成功時に実行するメソッド名を設定する。
			mFacebookSDKHelper.CallStatic( "SetMethodNameSuccess", "OnFeedSuccessJS" );

			// 投稿失敗時に実行するメソッド名を設定する。
			mFacebookSDKHelper.CallStatic( "SetMethodNameFailure", "OnFeedFailureJS" );
		}

		/// <summary>
		/// Facebookにログイン済みかどうか。
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is logged in facebook; otherwise, <c>false</c>.
		/// </value>
		public override bool IsLoggedIn
		{
			// Reads the SDK's state, so logins made outside this class also count.
			get { return FB.IsLoggedIn; }
		}
        

		#region Login

		/// <summary>
		/// Login the specified scope, onSuccess and onFailure. 
		/// http://developers.facebook.com/docs/facebook-login/permissions/
		/// </summary>
		/// <param name="scope">Scope.</param>
		/// <param name="onSuccess">On success.</param>
		/// <param name="onFailure">On failure.</param>
		public override void Login( string scope, Action<FBResult> onSuccess, Action<FBResult> onFailure )
		{
			// スコープ文字列が未指定なら標準のパーミッションを設定する。
			if( string.IsNullOrEmpty( scope ) )
			{
				var message = "Facebookへのパーミッションにデフォルト値「{0}」を設定します。";
				Debug.Log( string.Format( message, DEFAULT_PERMMISION ) );
				// A null or empty scope always asks for publish_actions.
				scope = DEFAULT_PERMMISION;
			}

			// ログイン後（成功時・失敗時）のアクションが未指定なら空アクションを設定する。
			mOnLoginSuccess = onSuccess ?? ( a => { } );
			// Callbacks are replaced on every call, so if Login runs again before the first result
			// arrives, only the newer callbacks fire.
			mOnLoginFailure = onFailure ?? ( a => { } );

			// Facebookにログインする。
			FB.Login( scope, OnLoginCallBack );
		}

		/// <summary>
		/// Logins the call back.
		/// </summary>
		/// <param name="result">Result.</param>
		protected void OnLoginCallBack( FBResult result )
		{
			// ログインに失敗していたら、失敗時の処理を実行し、処理を抜ける。
			if( !IsLoggedIn )
			{
				Debug.Log( "Facebookのログインに失敗しました。" );
				// Success is judged by SDK login state after the callback, not by the result's
				// contents.
				mOnLoginFailure( result );
				return;
			}

			// ここにきたら、ログイン成功
			Debug.Log( "Facebookのログインに成功しました。" );
			mOnLoginSuccess( result );
		}

		#endregion

		#region Feed

		/// <summary>
		/// Feed the specified message.
		/// </summary>
		/// <param name="message">Message.</param>
		/// <param name="onSuccess">On success.</param>
		/// <param name="onFailure">On failure.</param>
		public override void Feed( string message, Action onSuccess, Action onFailure )
		{
			// 成功、失敗時に実行するアクションが無かったら、空アクションを設定する。
			mFeedSuccess = onSuccess ?? ( () => { } );
			// Replaced on every call, so only the latest post's callbacks run.
			mFeedFailure = onFailure ?? ( () => { } );

			// AndroidのFacebook機能にリクエストを飛ばす。
			AndroidJavaObject activity = mUnityPlayer.GetStatic<AndroidJavaObject>( "currentActivity" );
			// currentActivity is read at each post, so the helper gets whichever activity is
			// current then.
			mFacebookSDKHelper.CallStatic( "Feed", message, activity );
		}

		/// <summary>
		/// Feed成功時の処理。
		/// </summary>
		/// <param name="message">Message.</param>
		public void OnFeedSuccessJS( string message )
		{
			// Called by name from Java; the text is only logged.
			Debug.Log( message );
			mFeedSuccess();
		}

		/// <summary>
		/// Feed失敗時の処理。
		/// </summary>
		/// <param name="message">Message.</param>
		public void OnFeedFailureJS( string message )
		{
			Debug.LogError( message );
			mFeedFailure();
		}

		#endregion
	}
}
