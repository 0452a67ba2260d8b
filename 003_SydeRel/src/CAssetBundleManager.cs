using System;
using System.Collections.Generic;
using UnityEngine;

namespace SydeRel
{
	/// <summary>
	/// The asset bundles the game knows, from the version list (AssetBundleList.csv rows
	/// "version,asset path"), each with its download URL (base URL + asset path) and, once loaded,
	/// its AssetBundle. A file belongs to the bundle the access list (rows "file path,asset path")
	/// names, else to the bundle whose asset path is the longest folder prefix of the file path.
	/// </summary>
	public class CAssetBundleManager
	{
		public class ASSETBUNDLE_DATA
		{
			public string		mAssetPath;
			public string		mUrl;
			public int			mVersion;
			public AssetBundle	mAssetBundle;
		}

		public static List<ASSETBUNDLE_DATA> mAssetBundleData = new List<ASSETBUNDLE_DATA>();

		private static string mUrl = string.Empty;
		private static Dictionary<string, string> mInAssetBundleData = new Dictionary<string, string>();

		/// <summary>
		/// Sets the base URL that the next setVersionData puts before each asset path.
		/// </summary>
		public static void init(string url)
		{
			mUrl = url;
		}

		/// <summary>
		/// Adds or updates one entry per row; an entry already listed keeps its loaded bundle, so
		/// the engine can still unload it before fetching a new version.
		/// </summary>
		public static void setVersionData(string[][] csv)
		{
			if (csv == null)
			{
				return;
			}
			foreach (string[] row in csv)
			{
				if (row == null || row.Length < 2 || row[1].Length == 0)
				{
					continue;
				}
				ASSETBUNDLE_DATA data = getAssetBundleData(row[1]);
				if (data == null)
				{
					data = new ASSETBUNDLE_DATA();
					data.mAssetPath = row[1];
					mAssetBundleData.Add(data);
				}
				data.mVersion = row[0].ToIntOrDefault();
				data.mUrl = mUrl + row[1];
			}
		}

		public static void SetInAssetBundleData(string[][] csv)
		{
			if (csv == null)
			{
				return;
			}
			foreach (string[] row in csv)
			{
				if (row != null && row.Length >= 2)
				{
					mInAssetBundleData[row[0]] = row[1];
				}
			}
		}

		public static int getAssetBundleDataCount()
		{
			return mAssetBundleData.Count;
		}

		public static ASSETBUNDLE_DATA getAssetBundleData(int idx)
		{
			return (idx >= 0 && idx < mAssetBundleData.Count) ? mAssetBundleData[idx] : null;
		}

		public static ASSETBUNDLE_DATA getAssetBundleData(string assetPath)
		{
			return mAssetBundleData.Find(d => d.mAssetPath == assetPath);
		}

		/// <summary>
		/// The bundle holding a file, or null.
		/// </summary>
		public static ASSETBUNDLE_DATA findAssetBundleDataFromFilePath(string filePath)
		{
			string assetPath;
			if (mInAssetBundleData.TryGetValue(filePath, out assetPath))
			{
				return getAssetBundleData(assetPath);
			}
			ASSETBUNDLE_DATA ret = null;
			foreach (ASSETBUNDLE_DATA data in mAssetBundleData)
			{
				if (filePath.StartsWith(data.mAssetPath.TrimEnd('/') + "/", StringComparison.Ordinal)
					&& (ret == null || data.mAssetPath.Length > ret.mAssetPath.Length))
				{
					ret = data;
				}
			}
			return ret;
		}

		/// <summary>
		/// The file loaded from its bundle, or null while that bundle is not loaded.
		/// </summary>
		public static object getResouceFromFilePath(string filePath, Type type)
		{
			ASSETBUNDLE_DATA data = findAssetBundleDataFromFilePath(filePath);
			if (data == null || data.mAssetBundle == null)
			{
				return null;
			}
			return data.mAssetBundle.Load(filePath, type);
		}

		public static void setAssetBundle(AssetBundle assetBundle, int idx)
		{
			mAssetBundleData[idx].mAssetBundle = assetBundle;
		}

		public static void setAssetBundle(AssetBundle assetBundle, string assetPath)
		{
			ASSETBUNDLE_DATA data = getAssetBundleData(assetPath);
			if (data != null)
			{
				data.mAssetBundle = assetBundle;
			}
		}

		/// <summary>
		/// Unloads the bundle, keeping the objects already loaded from it.
		/// </summary>
		public static void unloadAssetBundle(string assetPath)
		{
			ASSETBUNDLE_DATA data = getAssetBundleData(assetPath);
			if (data != null && data.mAssetBundle != null)
			{
				data.mAssetBundle.Unload(false);
				data.mAssetBundle = null;
			}
		}
	}
}
