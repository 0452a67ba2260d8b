using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json.Nodes;

namespace Tests.Network
{
	/// <summary>Speaks to the server stand-in as the client's send_*_sync and dispatch do: the form in, the frames out.</summary>
	sealed class ServerClient : IDisposable
	{
		readonly HttpClient mHttp = new HttpClient();
		public readonly GameServer.Server Server;
		public readonly string Url;
		public string Cookie;
		public string SetCookie;

		/// <summary>url null starts a server stand-in of its own.</summary>
		public ServerClient(string url = null)
		{
			if (url == null) {
				Server = new GameServer.Server();
				url = Server.Start(0, DataFolder());
			}
			Url = url;
		}

		public static string DataFolder()
		{
			DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
			while (!Directory.Exists(Path.Combine(dir.FullName, "002_LordaNia", "Resources"))) {
				dir = dir.Parent;
			}
			return Path.Combine(dir.FullName, "002_LordaNia", "Resources");
		}

		/// <summary>The reply body as the client's dispatch reads it.</summary>
		public string Raw(int rpc, string json)
		{
			var form = new FormUrlEncodedContent(new Dictionary<string, string> {
				["act"] = "1", ["rpc"] = rpc.ToString(), ["seq"] = "1",
				["param"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(json)),
			});
			var request = new HttpRequestMessage(HttpMethod.Post, Url) { Content = form };
			if (Cookie != null) {
				request.Headers.Add("Cookie", Cookie);
			}
			HttpResponseMessage response = mHttp.Send(request);
			if (response.Headers.TryGetValues("Set-Cookie", out IEnumerable<string> set)) {
				SetCookie = set.First();
				Cookie = SetCookie.Split(';')[0];
			}
			return response.Content.ReadAsStringAsync().Result;
		}

		public List<(int code, JsonNode body)> Send(int rpc, string json)
		{
			return Raw(rpc, json).Split('#', StringSplitOptions.RemoveEmptyEntries)
				.Select(f => f.Split(';'))
				.Select(f => (int.Parse(f[0]), JsonNode.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(f[1])))))
				.ToList();
		}

		public int Result(int rpc, string json)
		{
			return (int)Send(rpc, json).Last().body["result"];
		}

		/// <summary>A new session and account for the uuid; the result of user_create.</summary>
		public int NewAccount(string uuid)
		{
			Cookie = null;
			Send(120, "{}");
			return Result(201, "{\"auth\":{\"uuid\":\"" + uuid + "\",\"device_type\":2,\"invite_code\":null}}");
		}

		public void Dispose()
		{
			Server?.Stop();
			mHttp.Dispose();
		}
	}
}
