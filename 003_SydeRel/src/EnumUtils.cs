using System;

namespace SydeRel
{
	public static class EnumUtils
	{
		/// <summary>
		/// Accepts a member name or its number; anything else throws.
		/// </summary>
		public static T Parse<T>(string value)
		{
			return (T)Enum.Parse(typeof(T), value);
		}

		public static int GetLength<T>()
		{
			return Enum.GetValues(typeof(T)).Length;
		}
	}
}
