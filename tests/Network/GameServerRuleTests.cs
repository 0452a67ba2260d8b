using System.Collections.Generic;
using System.Linq;
using SydeRel;
using Xunit;

namespace Tests.Network
{
	/// <summary>The server stand-in's rules that the jobs rest on, spoken to in the client's own framing.</summary>
	public class GameServerRuleTests
	{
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

		[Fact]
		public void HelpersAreListedMostRecentlyPlayedFirst()
		{
			using (var client = new ServerClient()) {
				foreach (string name in new[] { "Ana", "Bo", "Cy" }) {
					client.NewAccount("uuid-" + name);
					Assert.Equal(0, client.Result(5000, "{\"name\":\"" + name + "\",\"initial_unit_id\":1}"));
				}
				client.Server.Game.FindAccount("uuid-Ana").LastPlay -= 60;
				var helpers = client.Send(5200, "{}").First(f => f.code == 5202).body["rental_player_info"].AsArray();
				Assert.Equal(new[] { "Bo", "Ana" }, helpers.Select(h => (string)h["player_summary_info"]["player_name"]));
			}
		}

		/// <summary>The client's generated protocol, its handlers left as they are: only the reading is checked.</summary>
		class Reader : LordaNia.CGameClientProtocol
		{
			public readonly List<int> Codes = new List<int>();
			public readonly List<ERROR_REASON> Errors = new List<ERROR_REASON>();
			public override void onDebugRecv2(int rpc, string jsonparam) { Codes.Add(rpc); }
			public override void onError(ERROR_REASON reason) { Errors.Add(reason); }
		}

		[Fact]
		public void RepliesOfTheStartAndLoginReadIntoTheClientsRecords()
		{
			string login = "{\"login\":{\"uuid\":\"uuid-read\",\"device_type\":2}}";
			var calls = new (int rpc, string json)[] {
				(120, "{}"), (160, "{}"), (150, "{}"), (23, "{}"), (21, "{}"),
				(201, "{\"auth\":{\"uuid\":\"uuid-read\",\"device_type\":2,\"invite_code\":null}}"),
				(5005, "{\"name\":\"Rina\"}"), (5000, "{\"name\":\"Rina\",\"initial_unit_id\":1}"),
				(400, "{\"device\":\"{}\"}"), (203, login), (207, login), (209, login), (1000, "{}"), (6010, "{}"),
			};
			using (var client = new ServerClient()) {
				var reader = new Reader();
				foreach (var call in calls) {
					reader.Codes.Clear();
					Assert.True(reader.dispatch(client.Raw(call.rpc, call.json), null));
					Assert.Equal(call.rpc + 1, reader.Codes.Last());
				}
				Assert.Empty(reader.Errors);
			}
		}

		/// <summary>A friend ranking (top and around me) holds the player and the friends, ranked among them, and no stranger; the world's holds all.</summary>
		[Fact]
		public void FriendRankingsHoldThePlayerAndTheFriends()
		{
			using (var client = new ServerClient()) {
				uint eventId = client.Server.Game.ScheduleEvent("MPF").EventId;
				var players = new Dictionary<string, (string cookie, string uniqid)>();
				foreach ((string name, int score) in new[] { ("Me", 300), ("Friend", 500), ("Stranger", 900) }) {
					client.NewAccount("uuid-" + name);
					client.Send(5000, "{\"name\":\"" + name + "\",\"initial_unit_id\":1}");
					client.Send(25040, "{\"event_id\":" + eventId + ",\"team_idx\":0}");
					client.Send(25050, "{\"event_id\":" + eventId + ",\"score\":" + score + "}");
					players[name] = (client.Cookie, (string)client.Send(1000, "{}").First(f => f.code == 1060).body["player_info"]["player_uniqid"]);
				}
				client.Cookie = players["Me"].cookie;
				Assert.Equal(0, client.Result(5530, "{\"player_uniqid\":\"" + players["Friend"].uniqid + "\"}"));
				client.Cookie = players["Friend"].cookie;
				Assert.Equal(0, client.Result(5540, "{\"player_uniqid\":\"" + players["Me"].uniqid + "\"}"));
				client.Cookie = players["Me"].cookie;
				string Ranking(int type) => string.Join(",", client.Send(25080, "{\"event_id\":" + eventId + ",\"ranking_type\":" + type + "}")
					.First(f => f.code == 25082).body["ranking_info"].AsArray().Select(r => r["rank"] + " " + r["player_summary_info"]["player_name"]));
				Assert.Equal("1 Friend,2 Me", Ranking(3));
				Assert.Equal("1 Friend,2 Me", Ranking(4));
				Assert.Equal("1 Stranger,2 Friend,3 Me", Ranking(1));
			}
		}

		/// <summary>A quest clear while the raid event runs can make a boss appear (the rolls hitting), but not before the tutorial's end.</summary>
		[Fact]
		public void AQuestClearBringsARaidBossOnlyAfterTheTutorial()
		{
			using (var client = new ServerClient()) {
				client.Server.Game.ScheduleEvent("RAID_BOSS");
				client.Server.Game.QuestRandom = new HostTests.Hit();
				client.NewAccount("uuid-raid");
				client.Send(5000, "{\"name\":\"Rook\",\"initial_unit_id\":1}");
				int Appeared()
				{
					client.Send(4020, "{\"quest_id\":10010001,\"team_idx\":0}");
					return client.Send(4040, "{\"quest_id\":10010001,\"score\":0}").Count(f => f.code == 16000);
				}
				Assert.Equal(0, Appeared());
				client.Send(21010, "{}");
				Assert.Equal(1, Appeared());
				Assert.Single(client.Server.Game.RaidBosses);
			}
		}
	}
}
