/*
 * Runs the game's network stack against a local GameServer.Server that ServerClient starts or
 * reaches by URL. Frames advances the engine loop, and it can also advance a
 * CWWWNetworkGameEngine's heartbeat, so that queued requests make progress. The first test drives
 * the engine directly through the Recorder protocol and a hand-built session_create form. The
 * later tests go through the NetworkManager and data-manager singletons, and the last one goes
 * through a booted GameHost and reads what appears on screen. Each engine test calls Engine.Reset
 * first, and the xUnit "Engine" collection keeps these tests from running in parallel with others
 * in that collection.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Host;
using SydeRel;
using UnityEngine.Hosting;
using Xunit;

namespace Tests.Network
{
	/// <summary>The game's network (engine, NetworkManager, FTBSClientProtocol) against the server stand-in.</summary>
	[Collection("Engine")]
	public class NetworkTests
	{
		/// <summary>
		/// Each pass runs one engine frame and then one heartbeat when an engine is given. The
		/// retry test passes its engine, while the load test passes none and relies on the frames
		/// alone.
		/// </summary>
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
			/// <summary>
			/// Only the cookie's name before '=' is recorded, for example "SID", so the session
			/// value itself never affects the expected event string.
			/// </summary>
			public override void onCookieProcess(string cookie) { Events.Add("cookie " + cookie.Split('=')[0]); }
			/// <summary>
			/// Only the first ';'-separated field of the reply is recorded, which is the frame
			/// code, for example 121 for a session_create sent as 120.
			/// </summary>
			public override bool dispatch(string data, CWWWNetworkParameter current) { Events.Add("dispatch " + data.Split(';')[0]); return true; }
			public override void onConnectSuccess(int rpc) { Events.Add("success " + rpc); }
			public override void onConnectRetry(int count) { Events.Add("retry" + count); }
			public override void onRetryWait(int rpc) { Events.Add("wait " + rpc); }
		}

		static CWWWNetworkParameter SessionCreate(Recorder protocol, CWWWNetworkGameEngine engine)
		{
			// The form carries the same fields that ServerClient.Raw posts: act 1, the rpc, a seq
			// taken from the engine's counter, and the JSON param in Base64.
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
				// Port 1 on loopback has nothing listening, so every attempt is refused and the
				// engine's retry path runs.
				var protocol = new Recorder { Url = "http://127.0.0.1:1" };
				protocol.bindEngine(engine);
				engine.request(SessionCreate(protocol, engine));
				Frames(20, engine);
				// After 20 frames the engine has retried five times and then stopped with
				// onRetryWait for rpc 120, without any further attempts.
				Assert.Equal("retry1,retry2,retry3,retry4,retry5,wait 120", string.Join(",", protocol.Events));

				protocol.Events.Clear();
				protocol.Url = client.Url;
				// retrySend resends the waiting request now that Url points at the live server.
				// Within three frames the cookie arrives first, then the dispatch of the 121
				// reply, and then success for 120.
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
				// A result of 0 means the player record was created with initial unit 2, and the
				// load reply later yields unit_id 100100002.
				Assert.Equal(0, client.Result(5000, "{\"name\":\"Rina\",\"initial_unit_id\":2}"));
				GameServer.Game game = client.Server.Game;
				// The item is added straight into the server's account data, so the only way it
				// can reach ItemDataManager is through the load reply.
				game.FindAccount("uuid-load").Items.Add(new GameServer.Item { Uniqid = game.NewId(), ItemId = 100001, Amount = 3 });

				NetworkManager network = NetworkManager.Instance;
				network.Init(client.Url);
				// This hands the session cookie captured by ServerClient to the protocol, so
				// send_load runs in the session that owns this account.
				network.Protocol.onCookieProcess(client.SetCookie);
				PlayerData.Instance.Init();
				ItemDataManager.Instance.Init();
				network.Protocol.send_load();
				Frames(3);

				Assert.Equal("Rina", PlayerData.Instance.Name);
				Assert.Equal(20u, PlayerData.Instance.MaxStamina);
				// Single with the null filter asserts that the load produced exactly one unit.
				var unit = UnitDataManager.Instance.unit_info.Values.Single(u => u != null);
				Assert.Equal(100100002u, unit.unit_id);
				// The first slot of the first team must point to that same unit.
				Assert.Equal(unit.unit_uniqid, PlayerData.Instance.team_info[0].unit_uniqid[0]);
				Assert.Equal(3u, ItemDataManager.Instance.item_info.Values.Single(i => i != null && i.item_id == 100001).amount);
				Assert.Equal(1, QuestManager.Instance.quest_info[10010001].status);
			}
		}

		/// <summary>Runs frames until the screen shows the text (at most 300); true when it does.</summary>
		static bool Shows(GameHost host, string text)
		{
			// The loop checks the screen before each frame. The final check also counts text that
			// first appears after the 300th frame.
			for (int i = 0; i < 300 && !GameHost.Screen().Contains(text); i++) {
				host.Frames(1);
			}
			return GameHost.Screen().Contains(text);
		}

		/// <summary>recvPrepare's allow-list: user_create's 44 reaches TitleScene's handler; its 36, off the list, is refused
		/// before the handler and the engine's onRetryWait opens the error window, which blanks the session, and takes down the busy filter; after its OK
		/// loads the title anew, a request gets ERROR_NOTIFY 7, which passes to the session-timeout window.</summary>
		[Fact]
		public void AResultOnTheAllowListReachesItsHandlerOneOffItOpensTheErrorWindow()
		{
			// The StringWriter takes the host's output so that it does not reach the test log.
			using (GameHost host = new GameHost(output: new StringWriter())) {
				host.Boot();
				// A second client on the host's server registers "uuid-taken", so that the later
				// user_create for that uuid is rejected.
				using (var other = new ServerClient(host.ServerUrl)) {
					other.NewAccount("uuid-taken");
				}
				Assert.True(host.Until("TOUCH_SCREEN"));
				FTBSClientProtocol protocol = NetworkManager.Instance.Protocol;
				protocol.send_session_create();
				// The frames let the session_create reply arrive before user_create is sent in
				// that session.
				host.Frames(3);
				protocol.send_user_create(new LordaNia.CGameClientProtocol.Authentication { uuid = "uuid-new", device_type = 2, invite_code = "NOPE0000" });
				Assert.True(Shows(host, "That invite code is not valid."));
				host.Click("window/ptn1/button1");

				protocol.send_user_create(new LordaNia.CGameClientProtocol.Authentication { uuid = "uuid-taken", device_type = 2 });
				Assert.True(Shows(host, "The server could not handle the request."));
				// The new-game screen must not appear, which shows the refused result never
				// reached TitleScene's handler.
				Assert.DoesNotContain("Start a new game", GameHost.Screen());
				host.Click("window/ptn1/button1");
				// This waits for TOUCH_SCREEN to disappear as the title reloads after OK, and the
				// next line waits for it to return.
				for (int i = 0; i < 300 && GameHost.Find("TOUCH_SCREEN") != null; i++) {
					host.Frames(1);
				}
				Assert.True(host.Until("TOUCH_SCREEN"));
				host.Frames(30);
				// After 30 more frames the loading animation must be gone, meaning the busy filter
				// was taken down.
				Assert.Null(GameHost.Find("LoadingAnimation(Clone)"));

				NetworkManager.Instance.Protocol.send_load();
				// The session was blanked by the error window, so load is answered with the
				// session-timeout window.
				Assert.True(Shows(host, "Your session has expired."));
				Assert.Empty(host.Exceptions);
			}
		}
	}
}
