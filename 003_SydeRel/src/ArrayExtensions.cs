/*
 * Wraps Array.Exists, Find, FindAll and FindIndex as extension methods, so they read as calls on
 * the array itself.
 */
using System;

namespace SydeRel
{
	/// <summary>
	/// System.Array's searches in instance form.
	/// </summary>
	public static class ArrayExtensions
	{
		public static bool Exists<T>(this T[] self, Predicate<T> match)	{ return Array.Exists(self, match); }
		/// <summary>
		/// Find returns default(T), and FindIndex -1, when nothing matches.
		/// </summary>
		public static T Find<T>(this T[] self, Predicate<T> match)	{ return Array.Find(self, match); }
		public static T[] FindAll<T>(this T[] self, Predicate<T> match)	{ return Array.FindAll(self, match); }
		public static int FindIndex<T>(this T[] self, Predicate<T> match)	{ return Array.FindIndex(self, match); }
	}
}
