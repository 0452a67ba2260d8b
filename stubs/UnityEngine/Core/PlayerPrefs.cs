// Stands in for the Unity engine: key/value preferences, kept in memory and written to playerprefs.json in Engine.SaveFolder by Save.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine.Hosting;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		const string FileName = "playerprefs.json";
		static Dictionary<string, string> s_values;

		internal static void Reset() { s_values = null; }

		static string FilePath { get { return Path.Combine(Engine.SaveFolder, FileName); } }

		static Dictionary<string, string> Values
		{
			get
			{
				if (s_values == null) {
					s_values = new Dictionary<string, string>();
					if (File.Exists(FilePath)) {
						s_values = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) ?? s_values;
					}
				}
				return s_values;
			}
		}

		public static void SetString(string key, string value) { Values[key] = value ?? ""; }
		public static string GetString(string key)
		{
			string value;
			return Values.TryGetValue(key, out value) ? value : "";
		}

		/// <summary>
		/// Only this call writes the file, unlike Unity, which also saves preferences when the
		/// application quits.
		/// </summary>
		public static void Save()
		{
			if (s_values == null) return;
			Directory.CreateDirectory(Engine.SaveFolder);
			File.WriteAllText(FilePath, JsonSerializer.Serialize(s_values));
		}
	}
}
