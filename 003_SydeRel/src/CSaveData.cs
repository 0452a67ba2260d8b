using System;
using System.IO;
using System.Runtime.Serialization;
using UnityEngine;

namespace SydeRel
{
	/// <summary>
	/// Saves an object as data-contract XML (its fields, nested types named by their declaring type),
	/// optionally encrypted with RijndaelCryptor, to folder/name, creating the folder.
	/// </summary>
	public class CSaveData
	{
		// RijndaelCryptor takes the UTF-8 bytes of these: 32 for the key, 16 for the IV.
		private const string KEY	= "SydeRel.CSaveData.Key.0123456789";
		private const string IV		= "SydeRel.SaveIV.0";

		public static void save(object data, string folder, string name, bool encrypt)
		{
			try
			{
				Directory.CreateDirectory(folder);
				byte[] bytes;
				using (var ms = new MemoryStream())
				{
					new DataContractSerializer(data.GetType()).WriteObject(ms, data);
					bytes = ms.ToArray();
				}
				if (encrypt)
				{
					bytes = RijndaelCryptor.Encode(bytes, KEY, IV);
				}
				File.WriteAllBytes(Path.Combine(folder, name), bytes);
			}
			catch (Exception e)
			{
				Debug.LogError("CSaveData.save " + name + ": " + e);
			}
		}

		/// <summary>
		/// Null when the file is missing or cannot be read back as type.
		/// </summary>
		public static object load(Type type, string folder, string name, bool encrypt)
		{
			string path = Path.Combine(folder, name);
			if (!File.Exists(path))
			{
				return null;
			}
			try
			{
				byte[] bytes = File.ReadAllBytes(path);
				if (encrypt)
				{
					bytes = RijndaelCryptor.Decode(bytes, KEY, IV);
				}
				using (var ms = new MemoryStream(bytes))
				{
					return new DataContractSerializer(type).ReadObject(ms);
				}
			}
			catch (Exception e)
			{
				Debug.LogWarning("CSaveData.load " + name + ": " + e.Message);
				return null;
			}
		}

		public static void delete(string folder, string name)
		{
			string path = Path.Combine(folder, name);
			if (File.Exists(path))
			{
				File.Delete(path);
			}
		}
	}
}
