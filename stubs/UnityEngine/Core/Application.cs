// Stands in for the Unity engine: the running application (scenes, platform, paths, URLs, log callback).
using System;
using System.IO;
using UnityEngine.Hosting;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		IPhonePlayer = 8,
		Android = 11,
	}

	public enum SystemLanguage
	{
		English = 10,
		Japanese = 22,
	}

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		static LogCallback s_logCallback;
		static string s_loadedLevelName = "";
		static int s_loadedLevel = -1;
		static int s_targetFrameRate = -1;

		internal static void Reset()
		{
			s_logCallback = null;
			s_loadedLevelName = "";
			s_loadedLevel = -1;
			s_targetFrameRate = -1;
		}

		internal static LogCallback CurrentLogCallback { get { return s_logCallback; } }

		/// <summary>One handler at a time: a new registration replaces the old one.</summary>
		public static void RegisterLogCallback(LogCallback handler) { s_logCallback = handler; }

		// ---- scenes ----

		public static string loadedLevelName { get { return s_loadedLevelName; } }
		public static int loadedLevel { get { return s_loadedLevel; } }

		internal static void SetLoadedLevel(string name)
		{
			s_loadedLevelName = name;
			s_loadedLevel = Engine.Scenes.IndexOf(name);
		}

		static string SceneAt(int index)
		{
			if (index >= 0 && index < Engine.Scenes.Count) return Engine.Scenes[index];
			Debug.LogError("Level index " + index + " out of range");
			return null;
		}

		public static void LoadLevel(string name) { Queue(name, false, null); }
		public static void LoadLevel(int index) { Queue(SceneAt(index), false, null); }
		public static void LoadLevelAdditive(string name) { Queue(name, true, null); }
		public static void LoadLevelAdditive(int index) { Queue(SceneAt(index), true, null); }
		public static AsyncOperation LoadLevelAsync(string name) { return Queue(name, false, new AsyncOperation()); }
		public static AsyncOperation LoadLevelAsync(int index) { return Queue(SceneAt(index), false, new AsyncOperation()); }
		public static AsyncOperation LoadLevelAdditiveAsync(string name) { return Queue(name, true, new AsyncOperation()); }
		public static AsyncOperation LoadLevelAdditiveAsync(int index) { return Queue(SceneAt(index), true, new AsyncOperation()); }

		static AsyncOperation Queue(string name, bool additive, AsyncOperation operation)
		{
			if (string.IsNullOrEmpty(name)) {
				if (operation != null) operation.m_isDone = true;
				return operation;
			}
			EngineCore.QueueLoad(name, additive, operation);
			return operation;
		}

		// ---- platform ----

		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		/// <summary>
		/// Always true here, as in a built player; in Unity's editor it is false outside play mode.
		/// </summary>
		public static bool isPlaying { get { return true; } }
		public static SystemLanguage systemLanguage { get { return Engine.SystemLanguage; } }
		/// <summary>The app's own writable folder, which always exists on a device.</summary>
		public static string persistentDataPath { get { Directory.CreateDirectory(Engine.SaveFolder); return Engine.SaveFolder; } }
		public static string temporaryCachePath { get { return Path.Combine(Engine.SaveFolder, "cache"); } }
		public static string dataPath { get { return Path.Combine(Engine.SaveFolder, "data"); } }

		public static int targetFrameRate { get { return s_targetFrameRate; } set { s_targetFrameRate = value; } }

		/// <summary>No Pro licence is held here.</summary>
		public static bool HasProLicense() { return false; }

		/// <summary>
		/// Nothing is opened here: the URL is only recorded and logged, where Unity hands it to the
		/// device to open.
		/// </summary>
		public static void OpenURL(string url)
		{
			Engine.s_openedUrls.Add(url);
			Debug.Log("Application.OpenURL: " + url);
		}

		/// <summary>
		/// Here Quit only saves the prefs, raises a flag and logs, where Unity's player closes
		/// itself.
		/// </summary>
		public static void Quit()
		{
			PlayerPrefs.Save();
			Engine.QuitRequested = true;
			Debug.Log("Application.Quit");
		}
	}
}
