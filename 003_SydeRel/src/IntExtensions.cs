using System;

namespace SydeRel
{
	public static class IntExtensions
	{
		/// <summary>
		/// Runs action with 0 to count - 1.
		/// </summary>
		public static void Times(this int count, Action<int> action)
		{
			for (int i = 0; i < count; i++)
			{
				action(i);
			}
		}
	}
}
