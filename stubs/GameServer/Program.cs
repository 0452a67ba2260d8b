// Stands in for the game's server: the console program that runs it alone.
using System;
using System.IO;

public static class Program
{
	/// <summary>dotnet run --project stubs/GameServer -- [--port N] [--data DIR] [--serial CODE=ITEMSET]... [--event TYPE]... [--maintenance];
	/// prints its URL and serves until stopped.</summary>
	public static int Main(string[] args)
	{
		int port = 0;
		string data = null;
		var serials = new System.Collections.Generic.List<string>();
		var events = new System.Collections.Generic.List<string>();
		bool maintenance = false;
		for (int i = 0; i < args.Length; i++) {
			string value = i + 1 < args.Length ? args[i + 1] : null;
			switch (args[i]) {
				case "--port": port = int.Parse(value); i++; break;
				case "--data": data = value; i++; break;
				case "--serial": serials.Add(value); i++; break;
				case "--event": events.Add(value); i++; break;
				case "--maintenance": maintenance = true; break;
			}
		}
		var server = new GameServer.Server();
		string url = server.Start(port, data ?? FindDataFolder());
		serials.ForEach(server.Game.IssueSerialCode);
		events.ForEach(e => server.Game.ScheduleEvent(e));
		server.Game.Maintenance = maintenance;
		Console.WriteLine(url);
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
