/*
 * Instance-style wrappers over static string helpers. IsNullOrEmpty works on a null receiver,
 * since an extension call doesn't dereference it.
 */
namespace SydeRel
{
	public static class StringExtensions
	{
		public static bool IsNullOrEmpty(this string self)
		{
			return string.IsNullOrEmpty(self);
		}

		public static bool IsNotNullOrEmpty(this string self)
		{
			return !string.IsNullOrEmpty(self);
		}

		/// <summary>
		/// Removes every occurrence of value.
		/// </summary>
		public static string ReplaceEmpty(this string self, string value)
		{
			return self.Replace(value, string.Empty);
		}

		public static string FormatWith(this string self, params object[] args)
		{
			// "{0}-{1}".FormatWith(3, 4) gives "3-4".
			return string.Format(self, args);
		}
	}
}
