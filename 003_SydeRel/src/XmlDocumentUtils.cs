using System.Xml;

namespace SydeRel
{
	public static class XmlDocumentUtils
	{
		/// <summary>
		/// Load the specified filename.
		/// </summary>
		/// <returns>The load.</returns>
		/// <param name="filename">Filename.</param>
		public static XmlDocument Load(string filename)
		{
			XmlDocument doc = new XmlDocument();
			// With no resolver, external DTDs and entities are not fetched while loading. It must
			// be set before Load.
			doc.XmlResolver = null;
			doc.Load(filename);
			return doc;
		}
	}
}
