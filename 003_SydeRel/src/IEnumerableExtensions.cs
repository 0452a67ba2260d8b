/*
 * Null-tolerant checks and small helpers over sequences and lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SydeRel
{
	public static class IEnumerableExtensions
	{
		public static bool IsNullOrEmpty<T>(this IEnumerable<T> self)
		{
			// Any stops at the first item, so a lazy sequence is only started, not walked through.
			return self == null || !self.Any();
		}

		public static bool IsNotNullOrEmpty<T>(this IEnumerable<T> self)
		{
			return !self.IsNullOrEmpty();
		}

		public static void ForEach<T>(this IEnumerable<T> self, Action<T> action)
		{
			foreach (T item in self)
			{
				action(item);
			}
		}

		public static T ElementAtRandom<T>(this IList<T> self)
		{
			// Range(0, Count) yields 0 to Count - 1. On an empty list it returns 0, and the
			// indexer then throws.
			return self[RandomUtils.Range(0, self.Count)];
		}

		/// <summary>
		/// The items' strings joined with separator.
		/// </summary>
		public static string ConcatWith<T>(this IEnumerable<T> self, string separator)
		{
			return string.Join(separator, self);
		}

		/// <summary>
		/// Makes self a copy of other.
		/// </summary>
		public static void Set<T>(this List<T> self, List<T> other)
		{
			self.Clear();
			self.AddRange(other);
		}
	}
}
