// Stands in for the Unity engine: layer names. The project's own layers (its tag manager is not in the
// source) take the free user slots 8..31 in the order the code first names them.
namespace UnityEngine
{
	public struct LayerMask
	{
		static readonly string[] s_builtin = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		static string[] s_names = NewTable();

		static string[] NewTable()
		{
			string[] t = new string[32];
			for (int i = 0; i < t.Length; i++) t[i] = i < s_builtin.Length ? s_builtin[i] : "";
			return t;
		}

		internal static void Reset() { s_names = NewTable(); }

		public static int NameToLayer(string layerName)
		{
			if (string.IsNullOrEmpty(layerName)) return -1;
			for (int i = 0; i < s_names.Length; i++) {
				if (s_names[i] == layerName) return i;
			}
			for (int i = 8; i < s_names.Length; i++) {
				if (s_names[i] == "") { s_names[i] = layerName; return i; }
			}
			return -1;
		}
	}
}
