/*
 * Joins enumerables, classifies single chars by fixed code ranges, and derives format templates by
 * comparing texts split on a separator, where equal segments stay and differing ones become
 * numbered placeholders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SydeRel
{
	/// <summary>
	/// String utils.
	/// </summary>
	public static class StringUtils
	{
		public static string Join(string separator, IEnumerable<string> value)
		{
			return string.Join(separator, value.ToArray());
		}

		public static string Join(string separator, IEnumerable<string> value, int startIndex, int count)
		{
			return string.Join(separator, value.ToArray(), startIndex, count);
		}

		public static bool IsChar2Byte(char c)
		{
			return !((('\x0000' <= c) && (c < '\x0081')) ||
				(c == '\xF8F0') ||
				(('\xFF61' <= c) && (c < '\xFFA0')) ||
				(('\xF8F1' <= c) && (c < '\xF8F4')));
		}

		/// <summary>
		/// Gets the formattable texts.
		/// </summary>
		/// <returns>The formattable texts.</returns>
		/// <param name="texts">Texts.</param>
		public static string[] GetFormattableTexts(string separator, params string[] texts)
		{
			var formattableTexts = new List<string>();

			// Every pair i < j is compared once, so n texts give up to n(n-1)/2 templates before
			// duplicates are dropped; fewer than two texts give an empty array.
			for (int startIndex = 0; startIndex < texts.Length - 1; startIndex++)
			{
				string[] texts1List = texts[startIndex].Split(new string[] { separator }, StringSplitOptions.None).ToArray();

				for (int index = startIndex + 1; index < texts.Length; index++)
				{
					string[] texts2List = texts[index].Split(new string[] { separator }, StringSplitOptions.None).ToArray();
					int strIndex = 0;
					var format = new StringBuilder();

					// Only the shorter split length is compared and surplus segments are dropped:
					// "a.b.c" against "a.x" with "." gives "a.{0}".
					for (int charIndex = 0; charIndex < Math.Min(texts1List.Length, texts2List.Length); charIndex++)
					{
						string text1 = texts1List[charIndex];
						string text2 = texts2List[charIndex];
						if (text1 == text2)
						{
							format.Append(text1);
						}
						else
						{
							// Doubled braces emit a literal {n}; numbering restarts at 0 for each
							// pair.
							format.AppendFormat("{{{0}}}", strIndex++);
						}
						format.Append(separator);
					}
					format = format.Remove(format.Length - separator.Length, separator.Length);


					formattableTexts.Add(format.ToString());
				}
			}

			return formattableTexts.Distinct().ToArray();
		}
	}
}
