// Stands in for the Unity engine: assets by path, read from Engine.DataFolder; a missing prefab or art asset is a blank placeholder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine.Hosting;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly string[] s_textExtensions = { ".csv", ".txt", ".xml", ".bytes", ".json" };
		static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();

		internal static void Reset() { s_cache.Clear(); }

		internal static IEnumerable<Object> LoadedAssets() { return new HashSet<Object>(s_cache.Values, ReferenceEqualityComparer.Instance); }

		public static Object Load(string path) { return LoadOrPlaceholder(path, typeof(Object)); }
		public static Object Load(string path, Type systemTypeInstance) { return LoadOrPlaceholder(path, systemTypeInstance); }
		public static T Load<T>(string path) where T : Object { return LoadOrPlaceholder(path, typeof(T)) as T; }

		/// <summary>Editor paths ("Assets/Resources/...") name the same files as Load's paths.</summary>
		public static Object LoadAssetAtPath(string assetPath, Type type) { return LoadOrPlaceholder(EditorPathToResourcePath(assetPath), type); }
		public static T LoadAssetAtPath<T>(string assetPath) where T : Object { return LoadAssetAtPath(assetPath, typeof(T)) as T; }

		static string EditorPathToResourcePath(string assetPath)
		{
			if (assetPath == null) return null;
			string p = assetPath.Replace('\\', '/');
			if (p.StartsWith("Assets/", StringComparison.Ordinal)) p = p.Substring("Assets/".Length);
			if (p.StartsWith("Resources/", StringComparison.Ordinal)) p = p.Substring("Resources/".Length);
			return p;
		}

		/// <summary>Every text asset in the folder and below, when the type takes text; the data folder holds no other assets.</summary>
		public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }
		public static Object[] LoadAll(string path, Type systemTypeInstance)
		{
			List<Object> found = new List<Object>();
			string dir = Engine.DataFolder == null ? null : Path.Combine(Engine.DataFolder, (path ?? "").Replace('\\', '/'));
			if (dir != null && Directory.Exists(dir) && systemTypeInstance.IsAssignableFrom(typeof(TextAsset))) {
				List<string> files = new List<string>(Directory.GetFiles(dir, "*", SearchOption.AllDirectories));
				files.Sort(StringComparer.Ordinal);
				foreach (string file in files) {
					if (!IsText(file)) continue;
					string rel = Path.GetRelativePath(Engine.DataFolder, file).Replace('\\', '/');
					Object asset = LoadOrPlaceholder(rel, typeof(TextAsset));
					if (asset != null) found.Add(asset);
				}
			}
			Array result = Array.CreateInstance(systemTypeInstance, found.Count);
			for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
			return (Object[])result;
		}
		public static T[] LoadAll<T>(string path) where T : Object { return (T[])LoadAll(path, typeof(T)); }

		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			List<Object> found = EngineCore.FindAll(type, true);
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
			return (Object[])result;
		}

		/// <summary>Loaded assets stay cached (code may still hold them); nothing needs freeing, so the operation is done at once.</summary>
		public static AsyncOperation UnloadUnusedAssets()
		{
			return new AsyncOperation { m_isDone = true };
		}

		static bool IsText(string file) { return Array.IndexOf(s_textExtensions, Path.GetExtension(file).ToLowerInvariant()) >= 0; }

		/// <summary>The file under the data folder the path names, with or without its extension.</summary>
		static string FindFile(string relativePath)
		{
			string root = Engine.DataFolder;
			if (string.IsNullOrEmpty(root)) return null;
			string full = Path.Combine(root, relativePath);
			if (File.Exists(full)) return full;
			string dir = Path.GetDirectoryName(full);
			if (!Directory.Exists(dir)) return null;
			string bare = Path.GetFileName(full);
			string stem = Path.GetFileNameWithoutExtension(full);
			List<string> files = new List<string>(Directory.GetFiles(dir));
			files.Sort(StringComparer.Ordinal);
			foreach (string file in files) {
				string n = Path.GetFileNameWithoutExtension(file);
				if (n == bare || n == stem) return file;
			}
			return null;
		}

		/// <summary>The asset at the path, or a blank placeholder of the type: a prefab is a placeholder GameObject named after the file.
		/// A text asset whose file is missing is null, as on a device.</summary>
		internal static Object LoadOrPlaceholder(string path, Type type)
		{
			if (path == null) return null;
			if (type == null) type = typeof(Object);
			string rel = path.Replace('\\', '/').TrimStart('/');
			string key = type.FullName + "|" + StripExtension(rel);
			Object cached;
			if (s_cache.TryGetValue(key, out cached) && cached) return cached;

			string name = Path.GetFileNameWithoutExtension(rel);
			string file = FindFile(rel);
			Object asset;
			if (file != null && IsText(file) && type.IsAssignableFrom(typeof(TextAsset))) {
				// One file is one asset, whichever way the path names it.
				string fileKey = type.FullName + "|" + Path.GetFullPath(file);
				if (!s_cache.TryGetValue(fileKey, out asset) || !asset) {
					asset = new TextAsset(Path.GetFileNameWithoutExtension(file), File.ReadAllBytes(file));
					s_cache[fileKey] = asset;
				}
			}
			else if (type == typeof(TextAsset)) {
				return null;
			}
			else if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)) {
				GameObject prefab = LoadPrefab(rel, name);
				asset = type == typeof(Object) || type == typeof(GameObject) ? prefab : prefab.GetComponent(type);
				if (asset == null) return null;
			}
			else {
				asset = MakeBlank(type, name);
				if (asset == null) return null;
				if (asset is RuntimeAnimatorController controller && file != null && IsText(file)) {
					controller.ReadEvents(File.ReadAllText(file));
				}
			}
			s_cache[key] = asset;
			return asset;
		}

		static string StripExtension(string rel)
		{
			int slash = rel.LastIndexOf('/'), dot = rel.LastIndexOf('.');
			return dot > slash ? rel.Substring(0, dot) : rel;
		}

		static GameObject LoadPrefab(string rel, string name)
		{
			Object cached;
			string key = typeof(GameObject).FullName + "|" + StripExtension(rel);
			if (s_cache.TryGetValue(key, out cached) && cached) return (GameObject)cached;
			GameObject prefab = EngineCore.MakePlaceholder(name, false);
			Type[] scripts = Engine.PrefabScripts?.Invoke(name);
			if (scripts != null) {
				foreach (Type t in scripts) prefab.AddComponent(t);
			}
			s_cache[key] = prefab;
			return prefab;
		}

		static Object MakeBlank(Type type, string name)
		{
			if (type.IsAbstract || !typeof(Object).IsAssignableFrom(type)) return null;
			Object blank;
			try {
				blank = (Object)Activator.CreateInstance(type, true);
			}
			catch (MissingMethodException) {
				blank = (Object)RuntimeHelpers.GetUninitializedObject(type);
				blank.ResetIdentity();
			}
			blank.name = name;
			return blank;
		}
	}
}
