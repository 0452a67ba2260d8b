// Stands in for the Unity engine: the log, which feeds Application's log callback and the host's Engine.Log.
using System;
using System.Diagnostics;
using UnityEngine.Hosting;

namespace UnityEngine
{
	public enum LogType
	{
		Error = 0,
		Assert = 1,
		Warning = 2,
		Log = 3,
		Exception = 4,
	}

	public static class Debug
	{
		public static void Log(object message) { Write(message, LogType.Log); }
		public static void Log(object message, Object context) { Write(message, LogType.Log); }
		public static void LogWarning(object message) { Write(message, LogType.Warning); }
		public static void LogWarning(object message, Object context) { Write(message, LogType.Warning); }
		public static void LogError(object message) { Write(message, LogType.Error); }
		public static void LogError(object message, Object context) { Write(message, LogType.Error); }

		public static void LogException(Exception exception)
		{
			if (exception == null) return;
			string text = exception.GetType().Name + ": " + exception.Message;
			for (Exception inner = exception.InnerException; inner != null; inner = inner.InnerException) {
				text += "\n" + inner.GetType().Name + ": " + inner.Message;
			}
			Engine.Emit(text, exception.StackTrace ?? "", LogType.Exception);
		}

		/// <summary>Pauses the editor; a device player has no editor to pause, so the request is only logged.</summary>
		public static void Break() { Write("Debug.Break", LogType.Log); }

		/// <summary>Rays are drawn in the editor's scene view only; a player draws nothing.</summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }

		static void Write(object message, LogType type)
		{
			string text = message == null ? "Null" : message.ToString();
			Engine.Emit(text, new StackTrace(2, false).ToString(), type);
		}
	}
}
