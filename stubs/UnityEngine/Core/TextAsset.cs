// Stands in for the Unity engine: a text or binary file loaded as an asset.
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly byte[] m_bytes;

		public TextAsset() : this("", new byte[0]) { }

		internal TextAsset(string name, byte[] bytes)
		{
			this.name = name;
			m_bytes = bytes ?? new byte[0];
		}

		public byte[] bytes { get { return (byte[])m_bytes.Clone(); } }

		/// <summary>The bytes read as text (UTF-8 unless a byte-order mark says otherwise; the mark is not part of the text).</summary>
		public string text
		{
			get
			{
				using (StreamReader reader = new StreamReader(new MemoryStream(m_bytes), Encoding.UTF8, true)) return reader.ReadToEnd();
			}
		}

		public override string ToString() { return text; }
	}
}
