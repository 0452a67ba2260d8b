using System;

namespace SydeRel
{
	/// <summary>
	/// Calls a delegate that may be unset, answering defaultValue when it is.
	/// </summary>
	public static class FuncExtensions
	{
		public static TResult Call<TResult>(this Func<TResult> func, TResult defaultValue = default(TResult))
		{
			return (func != null) ? func() : defaultValue;
		}

		/// <summary>
		/// Lets an int constant stand for the default, as in idFunc.Call(0).
		/// </summary>
		public static uint Call(this Func<uint> func, uint defaultValue)
		{
			return (func != null) ? func() : defaultValue;
		}

		public static TResult Call<T, TResult>(this Func<T, TResult> func, T arg, TResult defaultValue = default(TResult))
		{
			return (func != null) ? func(arg) : defaultValue;
		}
	}
}
