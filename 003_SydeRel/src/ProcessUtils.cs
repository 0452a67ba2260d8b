using System;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace SydeRel
{
	/// <summary>
	/// Process utils.
	/// </summary>
	public static class ProcessUtils
	{
		/// <summary>
		/// Creates the arguments.
		/// </summary>
		/// <returns>The arguments.</returns>
		/// <param name="args">Arguments.</param>
		public static string CreateArguments(params object[] args)
		{
			if (args.IsNullOrEmpty())
			{
				return string.Empty;
			}

			// Each argument gets its own quoted placeholder, e.g. two args give "{0}" "{1}". A
			// null or empty arg becomes "".
			string format = string.Join(" ", args.Select((val, index) => "\"{" + index + "}\"").ToArray());
			return string.Format(format, args.Select(arg => (object)EscapeArgument(arg)).ToArray());
		}

		/// <summary>
		/// Escapes quotes and backslashes so the value stays a single quoted argument.
		/// </summary>
		/// <returns>The escaped argument.</returns>
		/// <param name="arg">Argument.</param>
		private static string EscapeArgument(object arg)
		{
			string text = Convert.ToString(arg);
			if (string.IsNullOrEmpty(text))
			{
				return string.Empty;
			}

			var builder = new StringBuilder();
			int backslashes = 0;
			foreach (char c in text)
			{
				if (c == '\\')
				{
					backslashes++;
					continue;
				}

				if (c == '"')
				{
					// Backslashes before a quote are doubled, and one more escapes the quote: a\"b
					// becomes a\\\"b.
					builder.Append('\\', backslashes * 2 + 1);
				}
				else
				{
					// Backslashes not followed by a quote are kept as is.
					builder.Append('\\', backslashes);
				}
				backslashes = 0;
				builder.Append(c);
			}
			// Trailing backslashes are doubled because the closing quote follows: C:\dir\ becomes
			// C:\dir\\.
			builder.Append('\\', backslashes * 2);
			return builder.ToString();
		}

		/// <summary>
		/// Start the specified fileName and args.
		/// </summary>
		/// <returns>The start.</returns>
		/// <param name="fileName">File name.</param>
		/// <param name="args">Arguments.</param>
		public static Process Start(string fileName, params object[] args)
		{
			return Process.Start(fileName, CreateArguments(args));
		}
	}
}
