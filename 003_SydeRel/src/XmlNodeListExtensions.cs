/*
 * LINQ-style helpers for XmlNodeList, which offers only non-generic enumeration, so each foreach
 * casts its item to XmlNode. Both Where overloads are lazy and test nodes only as the result is
 * enumerated. First and FirstOrDefault stop at the first match.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace SydeRel {
    public static class XmlNodeListExtensions {
        public static IEnumerable<XmlNode> Where(this XmlNodeList self, Func<XmlNode, bool> predicate) {
            foreach (XmlNode n in self) {
                if (predicate(n)) yield return n;
            }
        }
        /// <summary>
        /// The index counts every node visited, matched or not, starting from 0.
        /// </summary>
        public static IEnumerable<XmlNode> Where(this XmlNodeList self, Func<XmlNode, int, bool> predicate) {
            int index = 0;
            foreach (XmlNode n in self) {
                if (predicate(n, index++)) yield return n;
            }
        }
        public static XmlNode First(this XmlNodeList self, Func<XmlNode, bool> predicate) {
            foreach (XmlNode n in self) {
                if (predicate(n)) return n;
            }
            // First throws when no node matches, while FirstOrDefault returns null.
            throw new InvalidOperationException();
        }
        public static XmlNode FirstOrDefault(this XmlNodeList self, Func<XmlNode, bool> predicate) {
            foreach (XmlNode n in self) {
                if (predicate(n)) return n;
            }
            return null;
        }
    }
}
