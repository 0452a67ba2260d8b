// Stands in for the device: com.unity3d.player.UnityPlayer, its current activity, and UnitySendMessage from the Java plug-ins.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Hosting;

namespace Android
{
	public class UnityPlayer
	{
		private static readonly Activity sActivity = new Activity();
		private static readonly Queue<string[]> sMessages = new Queue<string[]>();

		internal static void Reset()
		{
			sMessages.Clear();
		}

		public static Activity currentActivity { get { return sActivity; } }

		/// <summary>Calls method(arg) on the object of that name at the start of the next frame, as the engine does.</summary>
		public static void UnitySendMessage(string objectName, string methodName, string message)
		{
			sMessages.Enqueue(new[] { objectName, methodName, message ?? string.Empty });
			Engine.FrameStarting -= Deliver;
			Engine.FrameStarting += Deliver;
		}

		private static void Deliver()
		{
			Engine.FrameStarting -= Deliver;
			var messages = sMessages.ToArray();
			sMessages.Clear();
			foreach (string[] m in messages) {
				GameObject target = GameObject.Find(m[0]);
				if (target == null) {
					Debug.LogWarning("UnitySendMessage: object " + m[0] + " not found!");
					continue;
				}
				target.SendMessage(m[1], m[2]);
			}
		}
	}

	/// <summary>The running activity: its storage folders.</summary>
	public class Activity
	{
		public File getFilesDir()
		{
			return File.Folder(Engine.SaveFolder);
		}

		public File getCacheDir()
		{
			return File.Folder(System.IO.Path.Combine(Engine.SaveFolder, "cache"));
		}

		public File getExternalFilesDir(string type)
		{
			string path = System.IO.Path.Combine(Engine.SaveFolder, "external", "files");
			return File.Folder(type == null ? path : System.IO.Path.Combine(path, type));
		}

		public File getExternalCacheDir()
		{
			return File.Folder(System.IO.Path.Combine(Engine.SaveFolder, "external", "cache"));
		}
	}

	/// <summary>A path on the device (java.io.File).</summary>
	public class File
	{
		private readonly string mPath;

		public File(string path)
		{
			mPath = path;
		}

		internal static File Folder(string path)
		{
			System.IO.Directory.CreateDirectory(path);
			return new File(path);
		}

		public string getAbsolutePath()
		{
			return System.IO.Path.GetFullPath(mPath);
		}

		public string getCanonicalPath()
		{
			return System.IO.Path.TrimEndingDirectorySeparator(System.IO.Path.GetFullPath(mPath));
		}
	}
}
