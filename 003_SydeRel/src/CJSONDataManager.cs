/*
 * Converts between JSON text and objects with LitJson. Before either method is first used, the
 * static constructor registers float to be written as double and read back from double, and lets
 * JSON integers fill long fields. These registrations apply to all LitJson use.
 */
using UnityEngine;
using System;
using LitJson;

namespace SydeRel {
        public class CJSONDataManager {
	
		
		static CJSONDataManager() {
			JsonMapper.RegisterExporter<float>((obj, writer) => writer.Write(Convert.ToDouble(obj)));
			JsonMapper.RegisterImporter<double, float>((input) => Convert.ToSingle(input));
			JsonMapper.RegisterImporter<int, long>((input) => Convert.ToInt64(input));
		}

		public static T parseJSONData<T>(string jsonData) {
			T data = default(T);
			
			try {
				data = JsonMapper.ToObject<T>(jsonData);
			} catch (Exception) {
				throw;
			}
			
			return data;
		}
		
		/// <summary>
		/// Returns null when serialization throws.
		/// </summary>
		public static string toJSONData<T>(T obj) {
			string data = null;
			
			try {
				data = JsonMapper.ToJson(obj);
			} catch (Exception) {
			}
			
			return data;
		}
	}
}
