using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json.Nodes;
using Xunit;

namespace Tests.Network
{
	/// <summary>The server stand-in's rules that the jobs rest on, spoken to in the client's own framing.</summary>
	public class GameServerRuleTests : IDisposable
	{
		private readonly GameServer.Server mServer = new GameServer.Server();
		private readonly HttpClient mHttp = new HttpClient();
		private readonly string mUrl;

		public GameServerRuleTests()
		{
			mUrl = mServer.Start(0, DataFolder());
		}

		public void Dispose()
		{
			mServer.Stop();
			mHttp.Dispose();
		}

		private static string DataFolder()
		{
			DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
			while (!Directory.Exists(Path.Combine(dir.FullName, "002_LordaNia", "Resources"))) {
				dir = dir.Parent;
			}
			return Path.Combine(dir.FullName, "002_LordaNia", "Resources");
		}

		/// <summary>Posts act/rpc/seq/param as the client's send_*_sync builds them and splits the reply into frames.</summary>
		private List<(int code, JsonNode body)> Send(int rpc, string json, ref string cookie)
		{
			var form = new FormUrlEncodedContent(new Dictionary<string, string> {
				["act"] = "1", ["rpc"] = rpc.ToString(), ["seq"] = "1",
				["param"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(json)),
			});
			var request = new HttpRequestMessage(HttpMethod.Post, mUrl) { Content = form };
			if (cookie != null) {
				request.Headers.Add("Cookie", cookie);
			}
			HttpResponseMessage response = mHttp.Send(request);
			if (response.Headers.TryGetValues("Set-Cookie", out IEnumerable<string> set)) {
				cookie = set.First().Split(';')[0];
			}
			string text = response.Content.ReadAsStringAsync().Result;
			return text.Split('#', StringSplitOptions.RemoveEmptyEntries)
				.Select(f => f.Split(';'))
				.Select(f => (int.Parse(f[0]), JsonNode.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(f[1])))))
				.ToList();
		}

		private string NewAccount(string uuid, string invite = null)
		{
			string cookie = null;
			Send(120, "{}", ref cookie);
			var reply = Send(201, "{\"auth\":{\"uuid\":\"" + uuid + "\",\"device_type\":2,\"invite_code\":" + (invite == null ? "null" : "\"" + invite + "\"") + "}}", ref cookie);
			Assert.Equal(0, (int)reply.Last().body["result"]);
			return cookie;
		}

		[Fact]
		public void UnknownSessionGetsOnlyErrorNotify()
		{
			string cookie = "SID=no-such-session";
			var reply = Send(1000, "{}", ref cookie);

			Assert.Equal(new[] { 1 }, reply.Select(f => f.code));
			Assert.Equal(7, (int)reply[0].body["result"]);
		}

		[Fact]
		public void NgWordNameIsRefusedWith73AndLeavesThePlayerUnnamed()
		{
			string cookie = NewAccount("uuid-ng");

			Assert.Equal(73, (int)Send(5005, "{\"name\":\"TheAdmin\"}", ref cookie).Last().body["result"]);
			Assert.Equal(73, (int)Send(5000, "{\"name\":\"TheAdmin\",\"initial_unit_id\":1}", ref cookie).Last().body["result"]);
			var load = Send(1000, "{}", ref cookie);
			Assert.Equal("", (string)load.First(f => f.code == 1060).body["player_info"]["name"]);
			Assert.Empty(load.First(f => f.code == 1010).body["unit_info"].AsArray());
		}

		[Fact]
		public void InviteCodeMustBeAnotherAccountsCode()
		{
			string first = NewAccount("uuid-inviter");
			string code = (string)Send(1000, "{}", ref first).First(f => f.code == 1100).body["user_info"]["invite_code"];

			string cookie = null;
			Send(120, "{}", ref cookie);
			var bad = Send(201, "{\"auth\":{\"uuid\":\"uuid-invited\",\"device_type\":2,\"invite_code\":\"NOPE0000\"}}", ref cookie);
			Assert.Equal(new[] { 202 }, bad.Select(f => f.code));
			Assert.Equal(44, (int)bad[0].body["result"]);
			Assert.Equal(0, (int)Send(201, "{\"auth\":{\"uuid\":\"uuid-invited\",\"device_type\":2,\"invite_code\":\"" + code + "\"}}", ref cookie).Last().body["result"]);
		}
	}
}
