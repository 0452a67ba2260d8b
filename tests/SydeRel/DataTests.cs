/*
 * Unit tests for the library's data helpers that run no engine frames. They cover a queue type,
 * per-type counters, extensions on XML nodes and delegates, string serialization, CSV and number
 * rules, saving and reading files, Japanese code pages and encrypted save objects. Each test
 * builds its own inputs. Tests that touch disk write under a fresh Guid-named temp path and delete
 * it in a finally block, so no two tests share a file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using SydeRel;
using Xunit;

namespace SydeRelTests
{
	public class DataTests
	{
		[Fact]
		public void QueueIsFirstInFirstOut()
		{
			var q = new CQueue<int>();
			q.Enqueue(1);
			q.Enqueue(2);
			q.Enqueue(3);
			Assert.Equal(1, q.Peek());
			Assert.Equal(1, q.Dequeue());
			Assert.Equal(2, q.Count);
			Assert.True(q.Contains(3));
			// After the Dequeue the queue holds 2 then 3, so index 0 is the value 2 and
			// enumeration afterwards yields only 3.
			q.Delete(0);
			var left = new List<int>();
			foreach (int i in q) left.Add(i);
			Assert.Equal(new[] { 3 }, left);
			q.Clear();
			// An empty queue reports Dequeue with ArgumentOutOfRangeException rather than
			// returning a default value.
			Assert.Throws<ArgumentOutOfRangeException>(() => q.Dequeue());
			// With the backing buffer set to null by hand, Enqueue adds nothing and Count stays 0;
			// the assertions below pin that behaviour.
			q.buffer = null;
			q.Enqueue(4);
			Assert.Equal(0, q.Count);
		}

		[Fact]
		public void StaticsCountPerType()
		{
			var s = new CStatics();
			s.inc(CStatics.STATICS_TYPE.SEND_BYTE, 10);
			s.inc(CStatics.STATICS_TYPE.SEND_BYTE, 5);
			s.inc(CStatics.STATICS_TYPE.RETRY_COUNT, 1);
			// Counters accumulate per type: 10 + 5 gives 15 for SEND_BYTE, and a type never
			// incremented reads 0.
			Assert.Equal(15UL, s.getCounter(CStatics.STATICS_TYPE.SEND_BYTE));
			Assert.Equal(1UL, s.getCounter(CStatics.STATICS_TYPE.RETRY_COUNT));
			Assert.Equal(0UL, s.getCounter(CStatics.STATICS_TYPE.RECV_BYTE));
		}

		[Fact]
		public void XmlHelpersSelectNodesAndAttributes()
		{
			string path = Path.Combine(Path.GetTempPath(), "syderel_" + Guid.NewGuid() + ".xml");
			// The second node has no v attribute, which the filter and the default-value checks
			// below depend on.
			File.WriteAllText(path, "<r><n id=\"1\" v=\"a\"/><n id=\"2\"/><n id=\"3\" v=\"c\"/></r>");
			try
			{
				XmlNodeList nodes = XmlDocumentUtils.Load(path).DocumentElement.ChildNodes;
				// XmlNodeList is not IEnumerable<T>, so Where, Select and First here bind to
				// extension methods on that type, not to System.Linq's; only nodes 1 and 3 carry
				// v.
				Assert.Equal(new[] { "1", "3" }, nodes.Where(n => n.Attributes["v"] != null).Select(n => n.ValueAt("id")));
				// The indexed Where overload passes each node's position, so i == 1 picks the
				// second node.
				Assert.Equal(new[] { "2" }, nodes.Where((n, i) => i == 1).Select(n => n.ValueAt("id")));
				Assert.Equal("c", nodes.First(n => n.ValueAt("id") == "3").ValueAt("v"));
				// As in LINQ, First with no match throws InvalidOperationException while
				// FirstOrDefault returns null.
				Assert.Throws<InvalidOperationException>(() => nodes.First(n => false));
				Assert.Null(nodes.FirstOrDefault(n => false));
				XmlNode second = nodes[1];
				// For a missing attribute ValueAtOrDefault returns the empty string, whereas
				// ValueAt throws NullReferenceException.
				Assert.Equal("", second.ValueAtOrDefault("v"));
				Assert.Throws<NullReferenceException>(() => second.ValueAt("v"));
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void ActionCallSkipsUnsetDelegates()
		{
			Action none = null;
			// Call is an extension method, so it can be invoked on a null delegate; it returns
			// without running anything.
			none.Call();
			int sum = 0;
			Action<int, int, int> add = (a, b, c) => sum = a + b + c;
			add.Call(1, 2, 3);
			Assert.Equal(6, sum);
		}

		[Serializable]
		public class Saved
		{
			public int rpc;
			public List<string> names;
		}

		[Fact]
		public void SerializeUtilsRoundTrip()
		{
			// Sets the runtime switch that gates BinaryFormatter serialization before
			// SerializeUtils is called.
			AppContext.SetSwitch("System.Runtime.Serialization.EnableUnsafeBinaryFormatterSerialization", true);
			// Serialize produces a string, and Deserialize<T> rebuilds the object from it, nested
			// list included.
			string text = SerializeUtils.Serialize(new Saved { rpc = 3, names = new List<string> { "a" } });
			Saved back = SerializeUtils.Deserialize<Saved>(text);
			Assert.Equal(3, back.rpc);
			Assert.Equal(new[] { "a" }, back.names);
		}

		[Fact]
		public void CsvParseAndNumberRules()
		{
			// Rows split on CRLF and fields on commas, and surrounding double quotes are removed:
			// a,"b" gives the fields a and b.
			Assert.Equal(new[] { new[] { "a", "b" }, new[] { "c" } }, CUtility.parseCsvData("a,\"b\"\r\nc"));
			// A backslash before a quote escapes it, so the characters x, backslash, quote, y give
			// the single field x"y.
			Assert.Equal(new[] { "x\"y" }, CUtility.parseCsvData("x\\\"y")[0]);
			Assert.Throws<NullReferenceException>(() => CUtility.parseCsvData(null));
			// toRoundUp takes 1.231 to 1.24 at two places. toRoundDown takes -1.239 to -1.23,
			// toward zero. toRound sends halves away from zero, giving 3 and -3.
			Assert.Equal(1.24f, CUtility.toRoundUp(1.231f, 2));
			Assert.Equal(-1.23f, CUtility.toRoundDown(-1.239f, 2));
			Assert.Equal(3f, CUtility.toRound(2.5f, 0));
			Assert.Equal(-3f, CUtility.toRound(-2.5f, 0));
			Assert.Equal(10, CUtility.limitValue(5, 10, 0));
			// The 1-to-255 conversion scales by 255 (0.5 gives 127.5) and maps NaN to 0. The
			// reverse conversion caps its result at 1, so 300 gives 1.
			Assert.Equal(127.5f, CUtility.getAdjustConversion_1To255(0.5f));
			Assert.Equal(0f, CUtility.getAdjustConversion_1To255(float.NaN));
			Assert.Equal(1f, CUtility.getAdjustConversion_255To1(300f));
			// Empty lines, including the leading one, are dropped, and both LF and CRLF end a
			// line.
			Assert.Equal(new[] { "a", "b" }, CUtility.parseTextList("\na\r\nb\n"));
			// findElement searches every inner array, so z in the second row is found.
			Assert.True(CUtility.findElement(new[] { new[] { "x" }, new[] { "y", "z" } }, "z"));
			Assert.Equal("a/", CUtility.getEndsWithStr_Slash("a"));
		}

		[Fact]
		public void SavedFilesReadBack()
		{
			string dir = Path.Combine(Path.GetTempPath(), "syderel_" + Guid.NewGuid());
			Directory.CreateDirectory(dir);
			try
			{
				string bin = Path.Combine(dir, "d.bin");
				CUtility.saveData(new byte[] { 1, 2, 3 }, bin, CUtility.DATA_TYPE.TYPE_BYTE, CUtility.ENCODE_TYPE.ENCODE_UTF_8);
				// Byte data is written unchanged: the file is 3 bytes long and reads back as a
				// byte[], while the .txt file below reads back as a string.
				Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])CUtility.readSaveData(bin));
				Assert.Equal(3, CUtility.getFileSize(bin));

				string txt = Path.Combine(dir, "d.txt");
				byte[] text = CUtility.string2Byte("あいう", CUtility.ENCODE_TYPE.ENCODE_UTF_8);
				CUtility.saveData(text, txt, CUtility.DATA_TYPE.TYPE_STRING, CUtility.ENCODE_TYPE.ENCODE_UTF_8);
				Assert.Equal("あいう", CUtility.readSaveData(txt));

				string missing = Path.Combine(dir, "none.bin");
				// A missing file gives null from readSaveData and -1 from getFileSize.
				Assert.Null(CUtility.readSaveData(missing));
				Assert.Equal(-1, CUtility.getFileSize(missing));
				Assert.False(CUtility.isExistFileCheck(missing));
				// Saving into a folder that doesn't exist does not create it, and the call does
				// not throw.
				CUtility.saveData(new byte[] { 1 }, Path.Combine(dir, "no", "dir.bin"), CUtility.DATA_TYPE.TYPE_BYTE, CUtility.ENCODE_TYPE.ENCODE_UTF_8);
				Assert.False(Directory.Exists(Path.Combine(dir, "no")));
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void JapaneseEncodingsUseTheirOwnCodePages()
		{
			byte[] sjis = CUtility.string2Byte("あ", CUtility.ENCODE_TYPE.ENCODE_SHIFT_JIS);
			// The same character encodes to different bytes under the two code pages, and
			// byte2String reverses string2Byte for the same encoding.
			Assert.Equal(new byte[] { 0x82, 0xA0 }, sjis);
			Assert.Equal("あ", CUtility.byte2String(sjis, CUtility.ENCODE_TYPE.ENCODE_SHIFT_JIS));
			Assert.Equal(new byte[] { 0xA4, 0xA2 }, CUtility.string2Byte("あ", CUtility.ENCODE_TYPE.ENCODE_EUC_JP));
		}

		[Fact]
		public void SaveDataRoundTripsTheGamesSaveObjectsEncrypted()
		{
			// Save files go into a Data subfolder of a fresh temp folder; the finally block
			// deletes the parent, which removes Data too.
			string dir = Path.Combine(Path.GetTempPath(), "syderel_" + Guid.NewGuid(), "Data");
			try
			{
				// EtcSaveData holds two nested enums both named SortType.
				var data = new EtcSaveData { mAgreementCheck = 1, mUnitSortType = UnitScene.SortType.RARE };
				// The final true turns on encryption. The field name doesn't appear in the saved
				// file, and loading it with the flag off returns null.
				CSaveData.save(data, dir, "opt.dat", true);
				var back = (EtcSaveData)CSaveData.load(typeof(EtcSaveData), dir, "opt.dat", true);
				Assert.Equal(1u, back.mAgreementCheck);
				Assert.Equal(UnitScene.SortType.RARE, back.mUnitSortType);
				Assert.DoesNotContain("mAgreementCheck", File.ReadAllText(Path.Combine(dir, "opt.dat")));
				Assert.Null(CSaveData.load(typeof(EtcSaveData), dir, "opt.dat", false));

				// After delete, loading returns null rather than throwing.
				CSaveData.delete(dir, "opt.dat");
				Assert.Null(CSaveData.load(typeof(EtcSaveData), dir, "opt.dat", true));
			}
			finally
			{
				Directory.Delete(Path.GetDirectoryName(dir), true);
			}
		}
	}
}
