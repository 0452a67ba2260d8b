/*
 * Orders strings so that an embedded number compares by value. Each string is cut at its first run
 * of digits; the prefixes compare first, then the numbers, and whole strings break any remaining
 * tie.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SydeRel
{
	// 数値チェック付き文字列を比較
	public sealed class NumCheckStringComparer : IComparer<string>
	{
		private static readonly Regex _regex = new Regex(@"^(.*?)([0-9]+).*?$");

		/// <summary> 文字列の比較 /// </summary>
		public int Compare(string x, string y)
		{
			// Null inputs compare as empty strings.
			var xx = x ?? string.Empty;
			var yy = y ?? string.Empty;

			string orgX = xx;
			string orgY = yy;

			if(xx == yy)
			{
				return 0;
			}

			string numX = null;
			string numY = null;

			var match = _regex.Match(xx);
			if(match.Success)
			{
				xx = match.Groups[1].Value;
				// The digit run is kept as text without leading zeros, so a run of any length can be compared.
				numX = match.Groups[2].Value.TrimStart('0');
			}

			match = _regex.Match(yy);
			if(match.Success)
			{
				yy = match.Groups[1].Value;
				numY = match.Groups[2].Value.TrimStart('0');
			}

			int result = string.Compare(xx, yy);

			if(result == 0)
			{
				// With equal prefixes, a string without digits sorts before one with digits.
				if(numX == null && numY != null)
				{
					result = -1;
				}
				else if(numX != null && numY == null)
				{
					result = 1;
				}
				else if(numX == null && numY == null)
				{
					result = string.Compare(orgX, orgY);
				}
				else
				{
					int? num;

					if(numX != null && numY != null)
					{
						// With leading zeros trimmed, a longer run is a larger number: "item9"
						// sorts before "item10". "007" and "7" tie and fall to the whole-string
						// compare.
						num = numX.Length != numY.Length ? numX.Length - numY.Length : string.CompareOrdinal(numX, numY);
					}
					else
					{
						num = null;
					}

					result = num ?? default(int);

					if(result == 0)
					{
						result = string.Compare(orgX, orgY);
					}
				}
			}
			return result;
		}
	}
}
