/*
 * Round-trips an object through a string by binary-formatting it into memory and Base64-encoding
 * the bytes; Deserialize decodes and reformats in reverse.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace SydeRel
{
	public static class SerializeUtils
	{
		public static string Serialize<T>(T obj)
		{
			BinaryFormatter bf = new BinaryFormatter();
			MemoryStream ms = new MemoryStream();
			#pragma warning disable 0618
			bf.Serialize(ms, obj);
			#pragma warning restore 0618
			return Convert.ToBase64String(ms.GetBuffer());
		}

		public static T Deserialize<T>(string str)
		{
			BinaryFormatter bf = new BinaryFormatter();
			MemoryStream ms = new MemoryStream(Convert.FromBase64String(str));
			#pragma warning disable 0618
			// The cast throws if the stored object isn't a T.
			return (T)bf.Deserialize(ms);
			#pragma warning restore 0618
		}
	}
}
