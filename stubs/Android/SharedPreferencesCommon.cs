// Stands in for the device: com.talvorix.shared.SharedPreferencesCommon, the game's native key/value store, kept in a file in the save folder.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine.Hosting;

namespace Android
{
	public class SharedPreferencesCommon
	{
		public const string FileName = "shared_prefs.json";

		private static string sObjectName = string.Empty;

		/// <summary>Names the object that Load answers.</summary>
		public static void Init(string objectName)
		{
			sObjectName = objectName;
		}

		public static void Save(string key, string value)
		{
			Dictionary<string, string> values = Read();
			values[key] = value ?? string.Empty;
			Directory.CreateDirectory(Engine.SaveFolder);
			System.IO.File.WriteAllText(StorePath, JsonSerializer.Serialize(values));
		}

		/// <summary>Answers with the stored value, or an empty string, through methodName of the object named at Init.</summary>
		public static void Load(string methodName, string key)
		{
			string value;
			if (!Read().TryGetValue(key, out value)) {
				value = string.Empty;
			}
			UnityPlayer.UnitySendMessage(sObjectName, methodName, value);
		}

		private static string StorePath
		{
			get { return System.IO.Path.Combine(Engine.SaveFolder, FileName); }
		}

		private static Dictionary<string, string> Read()
		{
			if (!System.IO.File.Exists(StorePath)) {
				return new Dictionary<string, string>();
			}
			return JsonSerializer.Deserialize<Dictionary<string, string>>(System.IO.File.ReadAllText(StorePath));
		}
	}
}
