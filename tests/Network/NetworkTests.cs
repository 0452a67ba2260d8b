using System.Collections.Generic;
using System.Linq;
using SydeRel;
using UnityEngine.Hosting;
using Xunit;

namespace Tests.Network
{
	/// <summary>The game's network (engine, NetworkManager, FTBSClientProtocol) against the server stand-in.</summary>
	[Collection("Engine")]
	public class NetworkTests
	{
		static void Frames(int n, CWWWNetworkGameEngine engine = null)
		{
			for (int i = 0; i < n; i++) {
				Engine.Frame();
				engine?.heartbeat();
			}
		}

		/// <summary>A protocol that records what the engine calls back.</summary>
		class Recorder : CBaseWWWProtocol
		{
			public string Url;
			public readonly List<string> Events = new List<string>();
			public override string getEntryPoint() { return Url; }
			public override void onCookieProcess(string cookie) { Events.Add("cookie " + cookie.Split('=')[0]); }
			public override bool dispatch(string data, CWWWNetworkParameter current) { Events.Add("dispatch " + data.Split(';')[0]); return true; }
			public override void onConnectSuccess(int rpc) { Events.Add("success " + rpc); }
			public override void onConnectRetry(int count) { Events.Add("retry" + count); }
			public override void onRetryWait(int rpc) { Events.Add("wait " + rpc); }
		}

		static CWWWNetworkParameter SessionCreate(Recorder protocol, CWWWNetworkGameEngine engine)
		{
			var param = new CWWWNetworkParameter(protocol) { rpc = 120 };
			param.form.AddField("act", "1");
			param.form.AddField("rpc", "120");
			param.form.AddField("seq", engine.incrementSeq().ToString());
			param.form.AddField("param", Base64Encoder.Encode("{}"));
			return param;
		}

		[Fact]
		public void RefusedConnectionRetriesThenWaitsAndARetryReachesTheServer()
		{
			Engine.Reset();
			using (var client = new ServerClient()) {
				var engine = new CWWWNetworkGameEngine();
				var protocol = new Recorder { Url = "http://127.0.0.1:1" };
				protocol.bindEngine(engine);
				engine.request(SessionCreate(protocol, engine));
				Frames(20, engine);
				Assert.Equal("retry1,retry2,retry3,retry4,retry5,wait 120", string.Join(",", protocol.Events));

				protocol.Events.Clear();
				protocol.Url = client.Url;
				engine.retrySend();
				Frames(3, engine);
				Assert.Equal("cookie SID,dispatch 121,success 120", string.Join(",", protocol.Events));
			}
		}

		[Fact]
		public void LoadFillsTheManagersFromTheSessionsAccount()
		{
			Engine.Reset();
			using (var client = new ServerClient()) {
				client.NewAccount("uuid-load");
				Assert.Equal(0, client.Result(5000, "{\"name\":\"Rina\",\"initial_unit_id\":2}"));
				GameServer.Game game = client.Server.Game;
				game.FindAccount("uuid-load").Items.Add(new GameServer.Item { Uniqid = game.NewId(), ItemId = 100001, Amount = 3 });

				NetworkManager network = NetworkManager.Instance;
				network.Init(client.Url);
				network.Protocol.onCookieProcess(client.SetCookie);
				PlayerData.Instance.Init();
				ItemDataManager.Instance.Init();
				network.Protocol.send_load();
				Frames(3);

				Assert.Equal("Rina", PlayerData.Instance.Name);
				Assert.Equal(20u, PlayerData.Instance.MaxStamina);
				var unit = UnitDataManager.Instance.unit_info.Values.Single(u => u != null);
				Assert.Equal(100100002u, unit.unit_id);
				Assert.Equal(unit.unit_uniqid, PlayerData.Instance.team_info[0].unit_uniqid[0]);
				Assert.Equal(3u, ItemDataManager.Instance.item_info.Values.Single(i => i != null && i.item_id == 100001).amount);
				Assert.Equal(1, QuestManager.Instance.quest_info[10010001].status);
			}
		}
	}
}
