/*
 * Runs a script of text commands one at a time. Start stores the lines and Restart builds the
 * first command. Each Update then advances the current command; once it reports IsEnd, or End was
 * called, the controller disposes it and builds the next one or the JumpToIndex target. Commands
 * that end right after Start are passed through within the same call, and mEnded fires on the
 * Update that moves the index past the last line.
 */
using System;
using System.Linq;
using System.Reflection;

namespace SydeRel.EventScript
{
	public sealed class CommandController : IDisposable
	{
		// ========================================
		// ■変数
		//-------------------------------------------------

		private readonly CommandList mCommandList = new CommandList();

		private int mCurrentIndex;          // 現在進行中のコマンドインデックス
		/// <summary>
		/// -1 means no jump is pending; any other value replaces the usual +1 step the next time
		/// the current command ends.
		/// </summary>
		private int mJumpIndex;         // 次のインデックスへの移動はなし
		private ICommand mCurrentCommand;       // 現在使用中のコマンド
		/// <summary>
		/// Set by End to force the advance even when the current command's IsEnd is false.
		/// </summary>
		private bool mIsEnd;                // 終了指定

		private string mSeparator = "|";
		private string mTypeFormat = "{0}Command";

		// ========================================
		// ■コンストラクタ
		//-------------------------------------------------

		// コンストラクタ
		public CommandController()
		{ }

		// ========================================
		// ■イベント
		//-------------------------------------------------

		// 終了
		public event Action mEnded = () => {};

		public void InitEvent()
		{
			// Drops all subscribers; the empty lambda keeps mEnded() callable without a null
			// check.
			mEnded = () => { };
		}
		
		// ========================================
		// ■プロパティ
		//-------------------------------------------------
		
		/// <summary>
		/// コマンドを記述するアセンブリの指定
		/// </summary>
		public Assembly Assembly
		{ get; set; }

		/// <summary>
		/// インデックスの取得
		/// </summary>
		public int CurrentIndex
		{ get { return mCurrentIndex; } }

		/// <summary>
		/// カウント数の取得
		/// </summary>
		public int Count
		{ get { return mCommandList.Count; } }

		/// <summary>
		/// セパレーター
		/// </summary>
		public string Separator
		{
			get { return mSeparator; }
			set { mSeparator = value; }
		}

		/// <summary>
		/// タイプのフォーマット
		/// </summary>
		public string TypeFormat
		{
			get { return mTypeFormat; }
			set { mTypeFormat = value; }
		}

		// ========================================
		// ■処理
		//-------------------------------------------------

		/// <summary>
		/// 開始する。
		/// </summary>
		public void Start(params string[] commands)
		{
			Start( new CommandList( commands ) );
		}

		/// <summary>
		/// 開始する。
		/// </summary>
		public void Start(CommandList commandList)
		{
			// The list must hold at least one line, because Restart reads index 0 without a check.
			mCommandList.Set( commandList );

			// 再スタートする。
			Restart();
		}

		/// <summary>
		/// 更新する。
		/// </summary>
		public void Update()
		{
			// 配列が空の場合は処理しない。
			if( mCommandList.Count <= mCurrentIndex )
			{ return; }

			// 現在のコマンドを実行する。
			mCurrentCommand.Update();

			// 終了フラグ、または現在のコマンドの終了フラグが立っていたら、
			// 次のインデックスに変更する。
			if( mIsEnd || mCurrentCommand.IsEnd )
			{
				// 終了フラグを下げる
				mIsEnd = false;

				// 次のコマンドへ遷移する。
				Change( ( mJumpIndex != -1 ) ? mJumpIndex : mCurrentIndex + 1 );

				// インデックスにジャンプしていたら、ジャンプインデックスをリセットしておく。
				if( mCurrentIndex == mJumpIndex )
				{ mJumpIndex = -1; }
			}

			// 終了したら終了時のメッセージパッシング
			if( mCommandList.Count <= mCurrentIndex )
			{ mEnded(); }
		}

		/// <summary>
		/// index で指定したインデックスへ変更
		/// </summary>
		private void Change(int index)
		{
			// インデックスが同じなら処理しない。
			if( mCurrentIndex == index )
			{ return; }

			// 現在のコマンドを解放する。
			mCurrentCommand.Dispose();

			// インデックスの変更
			mCurrentIndex = index;

			// インデックスが配列範囲を超えたら処理しない。
			if( mCommandList.Count <= mCurrentIndex )
			{ return; }

			// 現在のインデックスのコマンドを作成する。
			mCurrentCommand = CreateCommand( mCommandList[ mCurrentIndex ] );

			// コマンドの開始処理を行う。
			mCurrentCommand.Start();

			// 現在のコマンド終了フラグが立っていたら、自動で次のインデックスに変更する。
			if(!mCurrentCommand.IsEnd) return;

			// 次のインデックスへ変更する。
			Change( ( mJumpIndex != -1 ) ? mJumpIndex : mCurrentIndex + 1 );
		}

		/// <summary>
		/// 指定インデックス位置へ移動します。
		/// </summary>
		public void JumpToIndex(int index)
		{
			// Takes effect only when the current command next ends. Jumping to the index already
			// running does nothing, and the jump is then cleared.
			mJumpIndex = index;
		}

		/// <summary>
		/// 条件に一致した場合にインデックスを返す。
		/// </summary>
		public int FindIndex(Predicate<string> match)
		{
			// Returns -1 when no line matches, as List.FindIndex does.
			return mCommandList.FindIndex( match );
		}

		/// <summary>
		/// 条件に一致した場合にインデックスを返す。
		/// </summary>
		public int FindIndex(int startIndex, Predicate<string> match)
		{
			return mCommandList.FindIndex( startIndex, match );
		}

		/// <summary>
		/// 条件に一致した場合にインデックスを返す。
		/// </summary>
		public int FindIndex(int startIndex, int count, Predicate<string> match)
		{
			return mCommandList.FindIndex( startIndex, count, match );
		}

		/// <summary>
		/// リセットする。
		/// </summary>
		public void Clear()
		{
			// Only the lines are removed; the index and current command stay, so Update returns at
			// once until Start is called again.
			mCommandList.Clear();
		}

		/// <summary>
		/// 再スタートする。
		/// </summary>
		public void Restart()
		{
			// インデックスをリセットする。
			mCurrentIndex = 0;

			// ジャンプ先のインデックスの指定をリセットする。
			mJumpIndex = -1;

			// リストの最初のコマンドを作成する。
			mCurrentCommand = CreateCommand( mCommandList[ mCurrentIndex ] );

			// 開始処理
			mCurrentCommand.Start();
		}

		/// <summary>
		/// 終了
		/// </summary>
		public void End()
		{
			// インデックスを移動できないようにして終了処理へ移行する。
			mJumpIndex = mCommandList.Count;
			mIsEnd = true;
		}

		/// <summary>
		/// コントローラーの情報を終了する。
		/// </summary>
		public void Dispose()
		{
			// Only the subscribers are dropped; the current command is not disposed here.
			mEnded = () => { };
		}

		/// <summary>
		/// 指定したコマンドを解析してクラスを作成する。
		/// </summary>
		private ICommand CreateCommand(string command)
		{
			// セパレーターで分割する。
			var list = command.Split( mSeparator ).ToList();

			// 指定したアセンブリからタイプを見つける。
			var commandType = Assembly.GetType( string.Format( mTypeFormat, list[ 0 ] ) );

			// 文字列からインスタンスを生成する。
			ICommand colloutCommand = null;
			try
			{
				// The whole segment list, name included, goes to a constructor taking
				// CommandArugments. With the default format, "Wait|1" looks up WaitCommand;
				// Assembly.GetType needs the namespace in that name when the type has one.
				colloutCommand = (ICommand)Activator.CreateInstance(
					commandType,
					new CommandArugments( list )
				);
			}
			catch( MissingMethodException )
			{
				// CommandArguments 型の引数を取るコンストラクタがない場合。
			}

			// Null when no matching constructor was found.
			return colloutCommand;
		}
	}
}
