// Stands in for the Unity engine: the random number source, seeded so runs repeat (Engine.Reset reseeds it).
namespace UnityEngine
{
	public static class Random
	{
		const int DefaultSeed = 0;
		static System.Random s_random = new System.Random(DefaultSeed);

		internal static void Reset() { s_random = new System.Random(DefaultSeed); }

		/// <summary>A float in [min, max], both ends included.</summary>
		public static float Range(float min, float max) { return min + (max - min) * (s_random.Next(0, 0x1000001) / (float)0x1000000); }

		/// <summary>An int in [min, max): the maximum is excluded; min when the range is empty.</summary>
		public static int Range(int min, int max) { return max <= min ? min : s_random.Next(min, max); }
	}
}
