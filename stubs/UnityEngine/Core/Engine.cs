// Stands in for the Unity engine: the host's side of it (settings, frames, input feed, log, reset).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using UnityEngine;

namespace UnityEngine.Hosting
{
	public static class Engine
	{
		/// <summary>Root of the game's data (Resources reads here): by default the nearest 002_LordaNia/Resources above the program.</summary>
		public static string DataFolder { get; set; } = FindDataFolder();

		/// <summary>Where Application.persistentDataPath and PlayerPrefs live.</summary>
		public static string SaveFolder { get; set; } = Path.Combine(AppContext.BaseDirectory, "SaveData");

		/// <summary>Game seconds per frame.</summary>
		public static float FrameStep { get; set; } = 1f / 30f;

		/// <summary>Root scripts of a scene by name; null means the script class named like the scene.</summary>
		public static Func<string, Type[]> SceneScripts { get; set; } = EngineCore.DefaultSceneScripts;

		/// <summary>Scripts a placeholder prefab carries, by its file name without extension (an object of it by "Prefab/Object"); null means none.</summary>
		public static Func<string, Type[]> PrefabScripts { get; set; }

		/// <summary>Type names (short or full) that GetComponent on a placeholder must not create, because the caller checks for null.</summary>
		public static ICollection<string> OptionalComponents { get; set; } = new HashSet<string>();

		/// <summary>Scene names by build index, for the index overloads of Application.LoadLevel*.</summary>
		public static IList<string> Scenes { get; set; } = new List<string>();

		public static int ScreenWidth { get; set; } = 540;
		public static int ScreenHeight { get; set; } = 960;
		public static SystemLanguage SystemLanguage { get; set; } = SystemLanguage.Japanese;

		/// <summary>Raised at the start of each frame, before any script runs.</summary>
		public static event Action FrameStarting;

		/// <summary>Every Debug.Log* line and every exception caught from a script: message, stack, type.</summary>
		public static event Action<string, string, LogType> Log;

		internal static readonly List<string> s_openedUrls = new List<string>();

		/// <summary>The URLs given to Application.OpenURL, in order.</summary>
		public static IReadOnlyList<string> OpenedUrls { get { return new ReadOnlyCollection<string>(s_openedUrls); } }

		/// <summary>The controls the last frame's GUI pass (OnGUI) showed, in the order drawn.</summary>
		public static IReadOnlyList<GuiControl> GuiShown { get { return GuiPass.s_shown.ToArray(); } }

		/// <summary>Set once Application.Quit was called.</summary>
		public static bool QuitRequested { get; internal set; }

		/// <summary>Runs one frame: FrameStarting, time, input, Start, FixedUpdate, Update, coroutines, LateUpdate,
		/// end-of-frame coroutines, destruction, then pending scene loads.</summary>
		public static void Frame() { EngineCore.Frame(FrameStarting); }

		/// <summary>Loads a scene at once (as the engine does with the first scene), not at the end of a frame.</summary>
		public static void LoadScene(string name, bool additive = false) { EngineCore.LoadNow(name, additive); }

		/// <summary>The root objects of the loaded scenes (DontDestroyOnLoad ones included), oldest first.</summary>
		public static GameObject[] Roots() { return new List<GameObject>(EngineCore.Roots()).ToArray(); }

		// ---- input feed: a finger (0, or 1 for a second) is applied at the start of the next frame, one press or release per frame ----

		public static void Press(Vector2 screenPosition, int finger = 0) { Input.Press(screenPosition, finger); }
		public static void Move(Vector2 screenPosition, int finger = 0) { Input.Move(screenPosition, finger); }
		public static void Release(Vector2 screenPosition, int finger = 0) { Input.Release(screenPosition, finger); }
		/// <summary>A press in the next frame and its release in the one after.</summary>
		public static void Tap(Vector2 screenPosition) { Input.Press(screenPosition, 0); Input.Release(screenPosition, 0); }
		public static void PressKey(KeyCode key) { Input.Key(key); }
		public static void TypeText(string text) { Input.Text(text); }
		public static void SetAxis(string axisName, float value) { Input.Axis(axisName, value); }

		/// <summary>Sends OnApplicationPause(paused) to every active script, as the device does when the app goes to the background and back.</summary>
		public static void Pause(bool paused) { EngineCore.SendToAll("OnApplicationPause", paused); }

		/// <summary>A fresh engine for the next in-process run: destroys every object (with OnDisable/OnDestroy) and resets
		/// time, input, random seed, scenes, layers, log callback, loaded assets, PlayerPrefs cache, URLs and the quit flag.
		/// Settings (folders, frame step, scene scripts, optional components, screen) and event handlers stay.</summary>
		public static void Reset()
		{
			EngineCore.Reset();
			UnityEngine.Time.Reset();
			Input.Reset();
			UnityEngine.Random.Reset();
			LayerMask.Reset();
			Application.Reset();
			Resources.Reset();
			PlayerPrefs.Reset();
			Screen.Reset();
			Android.Device.Reset();
			s_openedUrls.Clear();
			GuiPass.Reset();
			QuitRequested = false;
		}

		[ThreadStatic] static bool t_emitting;

		internal static void Emit(string message, string stackTrace, LogType type)
		{
			if (t_emitting) return;
			t_emitting = true;
			try {
				Application.LogCallback callback = Application.CurrentLogCallback;
				if (callback != null) {
					try { callback(message, stackTrace, type); }
					catch (Exception e) { Log?.Invoke(e.GetType().Name + ": " + e.Message, e.StackTrace ?? "", LogType.Exception); }
				}
				Log?.Invoke(message, stackTrace, type);
			}
			finally {
				t_emitting = false;
			}
		}

		static string FindDataFolder()
		{
			for (DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent) {
				string candidate = Path.Combine(dir.FullName, "002_LordaNia", "Resources");
				if (Directory.Exists(candidate)) return candidate;
			}
			return null;
		}
	}
}
