using System.Linq;
using Xunit;

namespace Tests.Network
{
	/// <summary>The server stand-in's rules that the jobs rest on, spoken to in the client's own framing.</summary>
	public class GameServerRuleTests
	{
		[Fact]
		public void UnknownSessionGetsOnlyErrorNotify()
		{
			using (var client = new ServerClient()) {
				client.Cookie = "SID=no-such-session";
				var reply = client.Send(1000, "{}");

				Assert.Equal(new[] { 1 }, reply.Select(f => f.code));
				Assert.Equal(7, (int)reply[0].body["result"]);
			}
		}

		[Fact]
		public void NgWordNameIsRefusedWith73AndLeavesThePlayerUnnamed()
		{
			using (var client = new ServerClient()) {
				Assert.Equal(0, client.NewAccount("uuid-ng"));

				Assert.Equal(73, client.Result(5005, "{\"name\":\"TheAdmin\"}"));
				Assert.Equal(73, client.Result(5000, "{\"name\":\"TheAdmin\",\"initial_unit_id\":1}"));
				var load = client.Send(1000, "{}");
				Assert.Equal("", (string)load.First(f => f.code == 1060).body["player_info"]["name"]);
				Assert.Empty(load.First(f => f.code == 1010).body["unit_info"].AsArray());
			}
		}

		[Fact]
		public void InviteCodeMustBeAnotherAccountsCode()
		{
			using (var client = new ServerClient()) {
				client.NewAccount("uuid-inviter");
				string code = (string)client.Send(1000, "{}").First(f => f.code == 1100).body["user_info"]["invite_code"];

				var bad = client.Send(201, "{\"auth\":{\"uuid\":\"uuid-invited\",\"device_type\":2,\"invite_code\":\"NOPE0000\"}}");
				Assert.Equal(new[] { 202 }, bad.Select(f => f.code));
				Assert.Equal(44, (int)bad[0].body["result"]);
				Assert.Equal(0, client.NewAccount("uuid-invited", code));
			}
		}
	}
}
