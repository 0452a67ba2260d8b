// Stands in for the LWF animation player: Data, an animation's texture, labels and events laid out on a timeline (there is no art).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace LWF
{
	public static class Format
	{
		public class Texture
		{
			public string filename;
		}

		public class Label
		{
			public int stringId;
			public int frameNo;
		}

		public class Event
		{
			public int stringId;
		}
	}

	/// <summary>
	/// The animation's labels ("Label_x") and events come from its data file when that is a plain list of
	/// the names, else from the game's generated "&lt;name&gt;_lwfdata" class, else it has the events Start
	/// and End. Each label is a section of FramesPerSection frames (one section when there is none); a
	/// section fires Start_x at its first frame and End_x at its last (x the label's suffix or a
	/// '_'-separated part of it), then stops, or starts over when its label names a loop, or, an in section
	/// that an out section follows, holds its last frame playing until code plays on (the out that code
	/// plays finds the animation still there). Start fires at the first frame, End at the last; any other
	/// event fires during the first section, in order.
	/// </summary>
	public class Data
	{
		public const int FrameRate = 30;
		public const int FramesPerSection = 30;

		private static readonly Regex sNameList = new Regex(@"^[\s\w]*$");

		public Format.Texture[] textures;
		public string[] strings;
		public Format.Label[] labels;
		public Format.Event[] events;

		internal readonly string name;
		internal readonly int totalFrames;
		private readonly Dictionary<int, List<string>> mFrameEvents = new Dictionary<int, List<string>>();
		private readonly Dictionary<int, int> mSectionEnds = new Dictionary<int, int>();

		internal Data(string name, byte[] bytes)
		{
			this.name = name;
			textures = new[] { new Format.Texture { filename = name + "_texture" } };

			List<string> fileNames = NamesFromFile(bytes);
			List<string> names = fileNames ?? NamesFromClass(name) ?? new List<string> { "Start", "End" };
			strings = names.Distinct().ToArray();
			List<string> labelNames = strings.Where(s => s.StartsWith("Label_")).ToList();
			var pending = new List<string>(strings.Where(s => !s.StartsWith("Label_")));

			int sections = Math.Max(1, labelNames.Count);
			totalFrames = sections * FramesPerSection;
			labels = new Format.Label[labelNames.Count];
			for (int i = 0; i < sections; i++) {
				int first = i * FramesPerSection + 1, last = first + FramesPerSection - 1;
				if (i == 0) {
					Place(first, "Start", pending);
				}
				string suffix = null;
				if (i < labelNames.Count) {
					labels[i] = new Format.Label { stringId = Array.IndexOf(strings, labelNames[i]), frameNo = first };
					suffix = labelNames[i].Substring("Label_".Length);
					foreach (string part in Parts(suffix)) {
						Place(first, "Start_" + part, pending);
					}
				}
				// A loop section plays again from its start; a section followed by a loop section runs on into it; an in section
				// followed by its out holds; others stop.
				string nextLabel = i + 1 < labelNames.Count ? labelNames[i + 1] : string.Empty;
				mSectionEnds[last] = suffix != null && suffix.Contains("loop") ? first : nextLabel.Contains("loop") ? last + 1 : suffix == "in" && nextLabel == "Label_out" ? last : 0;
				if (suffix != null) {
					foreach (string part in Parts(suffix)) {
						Place(last, "End_" + part, pending);
					}
				}
			}
			Place(totalFrames, "End", pending);
			// The other events go into the first section, or in a data file's list into that of the label they follow.
			var others = pending.ToList();
			for (int i = 0; i < others.Count; i++) {
				int section = fileNames == null ? 0 : Math.Max(0, labelNames.IndexOf(strings.Take(Array.IndexOf(strings, others[i])).LastOrDefault(s => s.StartsWith("Label_"))));
				Place(section * FramesPerSection + 2 + i * (FramesPerSection - 2) / Math.Max(1, others.Count), others[i], pending);
			}
			events = strings.Where(s => !s.StartsWith("Label_")).Select(s => new Format.Event { stringId = Array.IndexOf(strings, s) }).ToArray();
		}

		public bool Check()
		{
			return totalFrames > 0;
		}

		internal IEnumerable<string> EventsAt(int frame)
		{
			List<string> list;
			return mFrameEvents.TryGetValue(frame, out list) ? list : Enumerable.Empty<string>();
		}

		/// <summary>Whether the frame ends a section, and the frame it goes on to (0: it stops; the frame itself: it holds).</summary>
		internal bool EndsSection(int frame, out int next)
		{
			return mSectionEnds.TryGetValue(frame, out next);
		}

		/// <summary>Whether the frame ends an in section that holds there.</summary>
		internal bool Holds(int frame)
		{
			int next;
			return EndsSection(frame, out next) && next == frame;
		}

		internal int LabelFrame(string label)
		{
			Format.Label found = labels.FirstOrDefault(l => strings[l.stringId] == label);
			return found == null ? -1 : found.frameNo;
		}

		private void Place(int frame, string eventName, List<string> pending)
		{
			if (!pending.Remove(eventName)) {
				return;
			}
			List<string> list;
			if (!mFrameEvents.TryGetValue(frame, out list)) {
				mFrameEvents[frame] = list = new List<string>();
			}
			list.Add(eventName);
		}

		private static IEnumerable<string> Parts(string suffix)
		{
			return new[] { suffix }.Concat(suffix.Split('_')).Distinct();
		}

		/// <summary>A data file that is plain text: the label and event names, in timeline order.</summary>
		private static List<string> NamesFromFile(byte[] bytes)
		{
			if (bytes == null || bytes.Length == 0) {
				return null;
			}
			string text = Encoding.UTF8.GetString(bytes);
			if (!sNameList.IsMatch(text)) {
				return null;
			}
			return text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).ToList();
		}

		/// <summary>The string constants of the game's class "&lt;name&gt;_lwfdata" (but Name and the paths), labels in natural order.</summary>
		private static List<string> NamesFromClass(string name)
		{
			Type type = AppDomain.CurrentDomain.GetAssemblies()
				.Select(a => a.GetType(name + "_lwfdata", false))
				.FirstOrDefault(t => t != null);
			if (type == null) {
				return null;
			}
			var values = type.GetFields(BindingFlags.Public | BindingFlags.Static)
				.Where(f => f.IsLiteral && f.FieldType == typeof(string) && f.Name != "Name" && f.Name != "Path" && f.Name != "FolderPath")
				.Select(f => (string)f.GetRawConstantValue());
			return values.OrderBy(v => Regex.Replace(v, @"\d+", m => m.Value.PadLeft(10, '0')), StringComparer.Ordinal).ToList();
		}
	}
}
