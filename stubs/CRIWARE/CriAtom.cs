// Stands in for the CRIWARE sound SDK: the registry of cue sheets and category volumes.
using System.Collections.Generic;

public static class CriAtom
{
	private static readonly Dictionary<string, string[]> mCueSheets = new Dictionary<string, string[]>();
	private static readonly Dictionary<string, float> mCategoryVolumes = new Dictionary<string, float>();

	/// <summary>
	/// Registers a cue sheet by name with its ACB and AWB files; the same name again replaces it.
	/// </summary>
	public static void AddCueSheet(string name, string acbFile, string awbFile, object binder)
	{
		mCueSheets[name] = new string[] { acbFile, awbFile };
	}

	internal static bool HasCueSheet(string name)
	{
		return name != null && mCueSheets.ContainsKey(name);
	}

	public static void SetCategoryVolume(string name, float volume)
	{
		mCategoryVolumes[name] = volume;
	}

	/// <summary>
	/// 1 for a category whose volume was never set.
	/// </summary>
	public static float GetCategoryVolume(string name)
	{
		float volume;
		return mCategoryVolumes.TryGetValue(name, out volume) ? volume : 1.0f;
	}
}
