/*
 * Checks SydeRel's string, argument, encoding, crypto, compression and JSON helpers against fixed
 * inputs and outputs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using SydeRel;
using Xunit;

namespace SydeRelTests
{
	public class TextTests
	{
		[Fact]
		public void FormattableTextsMarkTheDifferingParts()
		{
			Assert.Equal(new[] { "a_{0}_c", "a_b_{0}", "a_{0}_{1}" },
				StringUtils.GetFormattableTexts("_", "a_b_c", "a_x_c", "a_b_d"));
			Assert.Equal(new[] { "a-{0}-c" }, StringUtils.GetFormattableTexts("-", "a-b-c", "a-x-c"));
			// A single text has nothing to compare against and yields no patterns.
			Assert.Empty(StringUtils.GetFormattableTexts("_", "a_b"));
		}

		[Fact]
		public void CharWidthAndJoin()
		{
			Assert.False(StringUtils.IsChar2Byte('A'));
			Assert.True(StringUtils.IsChar2Byte('あ'));
			// Half-width katakana counts as one byte. The boundary is shown at 0x80 being
			// single-byte and 0x81 double-byte.
			Assert.False(StringUtils.IsChar2Byte('ｱ'));
			Assert.False(StringUtils.IsChar2Byte('\x0080'));
			Assert.True(StringUtils.IsChar2Byte('\x0081'));
			// This joins two items starting at index 1.
			Assert.Equal("b/c", StringUtils.Join("/", new List<string> { "a", "b", "c", "d" }, 1, 2));
		}

		[Fact]
		public void NumCheckComparerSortsNumbersByValue()
		{
			CultureInfo saved = CultureInfo.CurrentCulture;
			// The culture is pinned to invariant so that string ordering does not depend on the
			// machine, and it is restored in finally.
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			try
			{
				var cmp = new NumCheckStringComparer();
				var list = new List<string> { "a10", "a2", "a", "b1", "a02", "a2b", "10", "9", "" };
				list.Sort(cmp);
				// The empty string sorts first. Digit runs compare by value, so 9 comes before 10
				// and a2 before a10. a02 sorts before a2, and "a1" compares above "a01".
				Assert.Equal(",9,10,a,a02,a2,a2b,a10,b1", string.Join(",", list));
				Assert.Equal(1, cmp.Compare("a1", "a01"));
				Assert.Equal(0, cmp.Compare(null, ""));
				Assert.True(cmp.Compare(null, "a") < 0);
				// A digit run longer than an int still compares without failing.
				Assert.True(cmp.Compare("a99999999999", "a1") > 0);
			}
			finally
			{
				CultureInfo.CurrentCulture = saved;
			}
		}

		[Fact]
		public void ProcessArgumentsAreQuotedAndEscaped()
		{
			// Each argument is quoted. A quote becomes \", backslashes before a quote or at the
			// end are doubled, an empty argument becomes "", and the non-string 3 becomes "3".
			Assert.Equal("\"a b\" \"c\\\"d\" \"e\\\\\" \"\" \"x\\\\\\\\\\\"y\" \"3\"",
				ProcessUtils.CreateArguments("a b", "c\"d", "e\\", "", "x\\\\\"y", 3));
			Assert.Equal("", ProcessUtils.CreateArguments());
		}

		[Fact]
		public void Base64RoundTrip()
		{
			Assert.Equal("44GCYQ==", Base64Encoder.Encode("あa"));
			Assert.Equal("あa", Base64Encoder.Decode("44GCYQ=="));
			// Text that is not Base64 throws FormatException.
			Assert.Throws<FormatException>(() => Base64Encoder.Decode("@@"));
		}

		[Fact]
		public void RijndaelRoundTripNeedsFullKeys()
		{
			string key = "0123456789abcdef0123456789abcdef";
			string iv = "fedcba9876543210";
			byte[] raw = Encoding.UTF8.GetBytes("hello world");
			byte[] enc = RijndaelCryptor.Encode(raw, key, iv);
			// The 11 bytes are padded to a single 16-byte block, using a 32-character key and a
			// 16-character IV. A short key throws ArgumentException.
			Assert.Equal(16, enc.Length);
			Assert.NotEqual(raw, enc.Take(raw.Length).ToArray());
			Assert.Equal(raw, RijndaelCryptor.Decode(enc, key, iv));
			Assert.Throws<ArgumentException>(() => RijndaelCryptor.Encode(raw, "short", iv));
		}

		[Fact]
		public void GZipRoundTrip()
		{
			byte[] raw = new byte[10000];
			byte[] packed = GZipCompressor.Compress(raw);
			// 10,000 zero bytes compress to under 100 bytes and decompress back to the same array.
			Assert.True(packed.Length < 100);
			Assert.Equal(raw, GZipCompressor.Decompress(packed));
		}

		public class JsonData
		{
			public float f;
			public long l;
			public double d;
			public JsonData self;
		}

		[Fact]
		public void JsonMapsFloatsAndLongs()
		{
			Assert.Contains("\"f\":1.5", CJSONDataManager.toJSONData(new JsonData { f = 1.5f }));
			JsonData data = CJSONDataManager.parseJSONData<JsonData>("{\"f\":2.5,\"l\":7,\"d\":3}");
			Assert.Equal(2.5f, data.f);
			Assert.Equal(7L, data.l);
			Assert.Equal(3d, data.d);
			// Truncated JSON throws LitJson's own exception.
			Assert.Throws<LitJson.JsonException>(() => CJSONDataManager.parseJSONData<JsonData>("{\"f\":"));
			var loop = new JsonData();
			loop.self = loop;
			// An object that refers to itself makes toJSONData return null rather than throw.
			Assert.Null(CJSONDataManager.toJSONData(loop));
		}
	}
}
