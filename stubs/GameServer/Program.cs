// Stands in for the game's server: the console program that runs it alone.
using System;
using System.IO;

public static class Program
{
	/// <summary>dotnet run --project stubs/GameServer -- [--port N] [--data DIR] [--event TYPE]...; prints its URL and serves until stopped.</summary>
	public static int Main(string[] args)
	{
		int port = 0;
		string data = null;
		var events = new System.Collections.Generic.List<string>();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			if (args[i] == "--port") {
				port = int.Parse(args[i + 1]);
			} else if (args[i] == "--data") {
				data = args[i + 1];
			} else if (args[i] == "--event") {
				events.Add(args[i + 1]);
			}
		}
		var server = new GameServer.Server();
		Console.WriteLine(server.Start(port, data ?? FindDataFolder()));
		events.ForEach(e => server.Game.ScheduleEvent(e));
		System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
		return 0;
	}

	/// <summary>The nearest 002_LordaNia/Resources walking up from the working folder or the program's own.</summary>
	private static string FindDataFolder()
	{
		foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory }) {
			for (DirectoryInfo dir = new DirectoryInfo(start); dir != null; dir = dir.Parent) {
				string candidate = Path.Combine(dir.FullName, "002_LordaNia", "Resources");
				if (Directory.Exists(candidate)) {
					return candidate;
				}
			}
		}
		return Directory.GetCurrentDirectory();
	}
}
