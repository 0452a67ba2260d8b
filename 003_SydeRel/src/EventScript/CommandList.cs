/*
 * Wraps the ordered list of command lines and gives index access, a count, replacement from
 * another list and the List.FindIndex searches. CommandController forwards its FindIndex calls
 * here.
 */
using System;
using System.Collections.Generic;

namespace SydeRel.EventScript
{
	public sealed class CommandList
	{
		// ========================================
		// ■変数
		//-------------------------------------------------

		private readonly List<string> mList = new List<string>();

		// ========================================
		// ■コンストラクタ
		//-------------------------------------------------

		// コンストラクタ
		public CommandList(params string[] commands)
		{
			// Also serves new CommandList() with an empty array; the constructors replace the list
			// made by the field initializer, which readonly allows inside a constructor.
			mList = new List<string>( commands );
		}

		// コンストラクタ
		public CommandList(IEnumerable<string> commands)
		{
			mList = new List<string>( commands );
		}

		// ========================================
		// ■プロパティ
		//-------------------------------------------------
		
		public string this[int index]
		{ get { return mList[index]; } }
		
		/// <summary>
		/// カウント数の取得
		/// </summary>
		public int Count
		{ get { return mList.Count; } }
		
		// ========================================
		// ■処理
		//-------------------------------------------------

		public void Set(CommandList commands)
		{
			// Reads the other instance's private list directly, which C# permits between instances
			// of the same class.
			mList.Set( commands.mList );
		}
		
		/// <summary>
		/// リセットする。
		/// </summary>
		public void Clear()
		{
			mList.Clear();
		}

		/// <summary>
		/// 条件に一致した場合にインデックスを返す。
		/// </summary>
		public int FindIndex(Predicate<string> match)
		{
			return mList.FindIndex( match );
		}

		/// <summary>
		/// 条件に一致した場合にインデックスを返す。
		/// </summary>
		public int FindIndex(int startIndex, Predicate<string> match)
		{
			return mList.FindIndex( startIndex, match );
		}

		/// <summary>
		/// 条件に一致した場合にインデックスを返す。
		/// </summary>
		public int FindIndex(int startIndex, int count, Predicate<string> match)
		{
			// List throws ArgumentOutOfRangeException when startIndex and count fall outside the
			// list.
			return mList.FindIndex( startIndex, count, match );
		}
	}
}
