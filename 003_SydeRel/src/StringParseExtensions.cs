/*
 * Turns text into int, uint, float or double the same way under any device locale, by parsing in
 * the invariant culture: a dot is the decimal point and thousands separators are rejected.
 */
using System.Globalization;

namespace SydeRel
{
	/// <summary>
	/// Number parsing in the invariant culture. The plain forms throw on text that is not a
	/// number; the OrDefault and OrNull forms never throw.
	/// </summary>
	public static class StringParseExtensions
	{
		public static int ToInt(this string self)
		{
			// Integer style allows surrounding whitespace and a leading sign, so " -12 " gives
			// -12, while "1,000" throws FormatException.
			return int.Parse(self, NumberStyles.Integer, CultureInfo.InvariantCulture);
		}

		public static uint ToUInt(this string self)
		{
			// Negative text such as "-1" throws OverflowException rather than wrapping.
			return uint.Parse(self, NumberStyles.Integer, CultureInfo.InvariantCulture);
		}

		public static float ToFloat(this string self)
		{
			// Float style also accepts an exponent: "1.5e3" gives 1500.
			return float.Parse(self, NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		public static int ToIntOrDefault(this string self, int defaultValue = 0)
		{
			int value;
			// Null, empty or out-of-range text all fall back to defaultValue.
			return int.TryParse(self, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public static uint ToUIntOrDefault(this string self, uint defaultValue = 0)
		{
			uint value;
			return uint.TryParse(self, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public static float ToFloatOrDefault(this string self, float defaultValue = 0f)
		{
			float value;
			return float.TryParse(self, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public static double ToDoubleOrDefault(this string self, double defaultValue = 0d)
		{
			double value;
			return double.TryParse(self, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public static int? ToIntOrNull(this string self)
		{
			int value;
			// Null lets a caller tell unparsable text from a real 0, which the OrDefault forms
			// cannot.
			return int.TryParse(self, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : (int?)null;
		}

		public static uint? ToUIntOrNull(this string self)
		{
			uint value;
			return uint.TryParse(self, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : (uint?)null;
		}
	}
}
