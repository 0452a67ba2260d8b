/*
 * Reads a named attribute of an XML node. ValueAt requires the attribute to exist, while
 * ValueAtOrDefault returns an empty string when it is missing.
 */
using System.Xml;

namespace SydeRel {
    public static class XmlNodeExtensions {
        public static string ValueAt(this XmlNode self, string name) {
            return self.Attributes[name].Value;
        }
        public static string ValueAtOrDefault(this XmlNode self, string name) {
            XmlAttribute attr = self.Attributes[name];
            return attr != null ? attr.Value : string.Empty;
        }
    }
}
