using System;

namespace SydeRel
{
	public static class RandomUtils
	{
		private static readonly Random mRandom = new Random();

		/// <summary>
		/// min inclusive, max exclusive: Range(1, 4) gives 1, 2 or 3.
		/// </summary>
		public static int Range(int min, int max)
		{
			return (max <= min) ? min : mRandom.Next(min, max);
		}

		/// <summary>
		/// A value from min up to max.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + (float)mRandom.NextDouble() * (max - min);
		}

		public static bool BoolValue
		{
			get { return mRandom.Next(2) == 0; }
		}
	}
}
