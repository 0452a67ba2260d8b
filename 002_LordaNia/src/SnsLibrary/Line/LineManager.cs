using UnityEngine;

namespace SnsLibrary.Line
{
	/// <summary>
	/// Line投稿関連の処理を宣言したクラス。
	/// </summary>
	public class LineManager
	{
		/// <summary>
		/// LineのAPI名。
		/// ネットから拾ったから今後は注意して使う。
		/// </summary>
		private const string URL = "http://line.naver.jp/R/msg/text/?";

		public LineManager()
		{
		}

		/// <summary>
		/// 有効なWebブラウザを使用して、指定されたメッセージを送るLineのURLを開きます。
		/// </summary>
		/// <param name='message'>
		/// Message.
		/// </param>
		public static void SendMessage( string message )
		{
			// URLに追加する
			string url = URL + WWW.EscapeURL(message);
			// Escaping keeps spaces and symbols intact in the query; the platform decides which
			// app or browser opens it.
			Application.OpenURL( url );
		}
	}
}
