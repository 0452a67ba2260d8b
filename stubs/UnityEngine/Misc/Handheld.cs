// Stands in for the Unity engine: Handheld, the device's full-screen movie player. It shows nothing; it keeps the movies played.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum FullScreenMovieControlMode
	{
		Hidden = 3,
	}

	public static class Handheld
	{
		/// <summary>Every movie played, oldest first.</summary>
		public static readonly List<string> PlayedMovies = new List<string>();

		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
		{
			PlayedMovies.Add(path);
			return true;
		}
	}
}
