// The start: reads the arguments and hands over to GameHost.
using System;
using System.IO;

namespace Host
{
	public static class Program
	{
		/// <summary>dotnet run --project host -- [--server URL] [--data DIR] [--save DIR] [--script FILE] [--event TYPE]... [--serial CODE=ITEMSET]...
		/// (--event and --serial run on the host's own server)</summary>
		public static int Main(string[] args)
		{
			string server = null, data = null, save = null, script = null;
			var events = new System.Collections.Generic.List<string>();
			var serials = new System.Collections.Generic.List<string>();
			for (int i = 0; i < args.Length; i++) {
				string value = i + 1 < args.Length ? args[i + 1] : null;
				switch (args[i]) {
					case "--server": server = value; i++; break;
					case "--data": data = value; i++; break;
					case "--save": save = value; i++; break;
					case "--script": script = value; i++; break;
					case "--event": events.Add(value); i++; break;
					case "--serial": serials.Add(value); i++; break;
					default: return Usage();
				}
			}
			if (server != null && events.Count + serials.Count > 0) { // the events and codes are the host's own server's
				return Usage();
			}
			using (GameHost host = new GameHost(server, data, save)) {
				host.Boot();
				events.ForEach(e => host.Server.Game.ScheduleEvent(e));
				serials.ForEach(s => host.Server.Game.IssueSerialCode(s));
				using (TextReader input = script != null ? File.OpenText(script) : Console.In) {
					host.RunScript(input);
				}
			}
			return 0;
		}

		static int Usage()
		{
			Console.Error.WriteLine("usage: host [--server URL] [--data DIR] [--save DIR] [--script FILE] [--event TYPE]... [--serial CODE=ITEMSET]... (--event and --serial without --server)");
			return 2;
		}
	}
}
