/*
 * Holds the split segments of one command line as an indexed list of strings and converts a chosen
 * segment to a string, int, float, bool or enum on demand. Each conversion parses the segment
 * again on every call; nothing is cached.
 */
using System.Collections.Generic;

namespace SydeRel.EventScript
{
	/// <summary>
	/// When CommandController builds this object, index 0 holds the command name, so a command's
	/// own arguments start at index 1.
	/// </summary>
	public sealed class CommandArugments
	{
		// ========================================
		// ■変数
		//-------------------------------------------------

		private readonly List<string> mList;

		// ========================================
		// ■コンストラクタ
		//-------------------------------------------------

		// コンストラクタ
		public CommandArugments(params string[] collection)
		{
			// List copies the array, so later changes to the caller's array do not reach this
			// object.
			mList = new List<string>(collection);
		}

		// コンストラクタ
		public CommandArugments(IEnumerable<string> collection)
		{
			mList = new List<string>(collection);
		}

		// ========================================
		// ■プロパティ
		//-------------------------------------------------

		public string this[int index]
		{ get { return mList[index]; } }

		public int Count
		{ get { return mList.Count; } }
		
		// ========================================
		// ■関数
		//-------------------------------------------------

		/// <summary>
		/// 文字列に変換します。
		/// </summary>
		public string ToStr(int index)
		{
			return mList[index];
		}

		/// <summary>
		/// 整数型に変換します。
		/// </summary>
		public int ToInt(int index)
		{
			return mList[index].ToInt();
		}

		/// <summary>
		/// 浮動小数点型に変換します。
		/// </summary>
		public float ToFloat(int index)
		{
			return mList[index].ToFloat();
		}

		/// <summary>
		/// 真偽値に変換します。
		/// </summary>
		public bool ToBool(int index)
		{
			// Any entry whose ToInt result is not zero reads as true.
			return !(mList[index].ToInt() == 0);
		}

		/// <summary>
		/// 列挙型に変換します。
		/// </summary>
		public T ToEnum<T>(int index)
		{
			return EnumUtils.Parse<T>(mList[index]);
		}
		
		/// <summary>
		/// リストを文字列に変換します。
		/// </summary>
		public override string ToString()
		{
			return mList.ConcatWith(",");
		}
	}
}
