/*
 * Drives each entry of the home screen's sub menu through the in-process game host. Menu logs a
 * returning player in, lets a test edit that player's server account first, and opens the menu.
 * Each test then clicks through one entry and checks the screen, the game's singletons and the
 * server's account. JoinWithCode and Form call the server's request handler directly with the form
 * fields the game posts, so other devices can join without a second host. Obj and Text walk the
 * scene by name to read what a label shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using Android;
using Kayac.Lobi.SDK;
using Host;
using UnityEngine;
using UnityEngine.Hosting;
using SydeRel;
using Xunit;

namespace HostTests
{
	/// <summary>The sub menu from the home screen's menu button, on the device's and the SDKs' stand-ins.</summary>
	[Collection("Engine")]
	public class SubMenuTests
	{
		/// <summary>The returning player, as the server holds them after prepare, at home, then the menu button, up to the sub menu's top.</summary>
		static GameHost Menu(System.Action<GameServer.Account> prepare = null)
		{
			// prepare runs before ToHome, so its edits are already on the server's account when
			// the game goes home.
			GameHost host = Play.Returning();
			prepare?.Invoke(Play.Player(host));
			Play.ToHome(host);
			// Seeing the option entry means the sub menu is built; every test starts from that
			// point.
			host.Click("Button_menu");
			Assert.True(host.Until("ItemOPTION"));
			return host;
		}

		/// <summary>Another device starts a new game with the invite code, through the server's own functions.</summary>
		static void JoinWithCode(GameServer.Game game, string uuid, string code)
		{
			// The first request answers with a cookie: only its name=value part before the first
			// ';' is kept and sent with the second request, which starts the new game with the
			// invite code, so the inviter's invite count grows by one.
			string cookie = game.Handle(Form(120, new { }), null).SetCookie.Split(';')[0];
			game.Handle(Form(201, new { auth = new { uuid, device_type = 2, invite_code = code } }), cookie);
		}

		/// <summary>
		/// act and seq are fixed; param is the object's JSON, UTF-8 encoded, then Base64: for
		/// example new { } gives "{}", bytes 7B 7D, and so "e30=".
		/// </summary>
		static Dictionary<string, string> Form(int rpc, object param)
		{
			return new Dictionary<string, string> {
				{ "act", "1" }, { "rpc", rpc.ToString() }, { "seq", "0" },
				{ "param", Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonSerializer.Serialize(param))) },
			};
		}

		/// <summary>The object the game finds below the active object of the path: its names searched in turn as the game searches.</summary>
		static GameObject Obj(string path, params string[] names)
		{
			// The path is resolved first; each further name is searched below the current object
			// with the game's own FindObject, so tests reach the same object the game's scripts
			// reach.
			GameObject go = GameHost.Find(path);
			foreach (string name in names) {
				go = FTBSUtility.FindObject(go, name);
			}
			return go;
		}

		static string Text(string path, params string[] names)
		{
			// Reads the label's text, so the asserts compare what the player sees.
			return Obj(path, names).GetComponent<UILabel>().text;
		}

		[Fact]
		public void OptionsSetTheVolumesAndRecordingAndSaveThem()
		{
			using (GameHost host = Menu()) {
				host.Click("ItemOPTION");
				Assert.True(host.Until("BtnRecSetting"));
				// The three bars get three different values, so each volume can be matched to its
				// own bar.
				host.Run("slide Bgm/BarFrame 0.25");
				host.Run("slide Se/BarFrame 0.5");
				host.Run("slide Voice/BarFrame 0.75");
				Assert.Equal(0.25f, CSoundManager.Instance.BgmVolume);
				Assert.Equal(0.5f, CSoundManager.Instance.SeVolume);
				Assert.Equal(0.75f, CSoundManager.Instance.VoiceVolume);
				// Turning recording on asks first; the confirm button accepts it, and mLobiRec
				// below checks it was kept.
				host.Click("BtnRecSetting");
				Assert.True(host.Until("window/ptn2/button1"));
				Assert.Contains("Record your battles?", GameHost.Screen());
				host.Click("window/ptn2/button1");
				// The saved values are read back with OptionData.Load only after going back to the
				// menu's top.
				host.Click("SubMenuOptionUI(Clone)/BackBtn");
				Assert.True(host.Until("ItemPLAYERINFO"));
				OptionData saved = OptionData.Load();
				Assert.Equal(0.25f, saved.mBgmValue);
				Assert.Equal(0.5f, saved.mSeValue);
				Assert.Equal(0.75f, saved.mVoiceValue);
				Assert.True(saved.mLobiRec);
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void PlayerInfoShowsTheProfileRenamesAndBreaksDownTheStones()
		{
			// 50 stones in all, of which 20 are paid: the breakdown window should show 20 paid, 50
			// - 20 = 30 free and 50 in total.
			using (GameHost host = Menu(a => { a.Player.Money[GameServer.Player.MONEY_BILLING] = 50; a.Player.PaidStones = 20; })) {
				host.Click("ItemPLAYERINFO");
				Assert.True(host.Until("BillingPointCheckBtn"));
				Assert.Equal("Tester", Text("SubMenuPlayerInfoUI(Clone)", "Name"));
				Assert.Equal("Lv 1", Text("SubMenuPlayerInfoUI(Clone)", "PlayerLvLabel"));
				// The ten frames let the rename reach the server; the new name is then checked in
				// three places: the server's account, PlayerData and the page's label.
				host.Type("NameChangeBtn", "Hero");
				host.Frames(10);
				Assert.Equal("Hero", Play.Player(host).Player.Name);
				Assert.Equal("Hero", PlayerData.Instance.Name);
				Assert.Equal("Hero", Text("SubMenuPlayerInfoUI(Clone)", "Name"));
				host.Click("BillingPointCheckBtn");
				Assert.True(host.Until("OkBtn"));
				Assert.Equal("20", Text("SubMenuPlayerInfoUI_BillingPointWindow(Clone)", "PaidCoinsLabel", "CoinsNumLabel"));
				Assert.Equal("30", Text("SubMenuPlayerInfoUI_BillingPointWindow(Clone)", "FreeCoinsLabel", "CoinsNumLabel"));
				Assert.Equal("50", Text("SubMenuPlayerInfoUI_BillingPointWindow(Clone)", "TotalCoinsLabel", "CoinsNumLabel"));
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void ANameWithAnNgWordKeepsTheOldNameWithTheGamesMessage()
		{
			using (GameHost host = Menu()) {
				host.Click("ItemPLAYERINFO");
				Assert.True(host.Until("BillingPointCheckBtn"));
				// The name is refused: the server's account, PlayerData and the input field all
				// keep the name from before.
				host.Type("NameChangeBtn", "TheAdmin");
				Assert.True(host.Until("window/ptn1/button1"));
				Assert.Contains("That name contains a word that cannot be used.", GameHost.Screen());
				Assert.Equal("Tester", Play.Player(host).Player.Name);
				Assert.Equal("Tester", PlayerData.Instance.Name);
				Assert.Equal("Tester", Obj("SubMenuPlayerInfoUI(Clone)", "NameChangeBtn").GetComponent<UIInput>().value);
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void TheUnitBookListsOwnedUnitsAndSorts()
		{
			using (GameHost host = Menu()) {
				host.Click("ItemUNIT");
				Assert.True(host.Until("Icon_3"));
				// The count reads owned/limit; the returning player owns three units, hence Icon_3
				// above.
				Assert.Matches("^3/[0-9]+$", Text("UnitUI_List(Clone)", "Num"));
				host.Click("Sort");
				// The fifth sort choice orders by HP, and the choice is kept in the etc save data.
				host.Click("Sort_4");
				host.Frames(10);
				Assert.Equal(SubMenuUnit.SortType.HP, GameSaveData.GetEtcSaveData().mUnitLibSortType);
				// Reads the unit id behind Icon_1 to Icon_3, in display order.
				uint[] ids = Enumerable.Range(1, 3).Select(i => GameHost.Find("Icon_" + i).GetComponent<UnitIcon>().HaveInfo.dat.Id).ToArray();
				Assert.Equal(new uint[] { 100100003, 100100001, 100100002 }, ids);
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void InviteShowsTheCodeAndCountAndSharesIt()
		{
			using (GameHost host = Menu()) {
				string code = Play.Player(host).InviteCode;
				// Two other devices join with this player's code, so the invite page's count reads
				// 2.
				JoinWithCode(host.Server.Game, "00000000-0000-4000-8000-000000000002", code);
				JoinWithCode(host.Server.Game, "00000000-0000-4000-8000-000000000003", code);
				host.Click("ItemINVITE");
				Assert.True(host.Until("BtnLine"));
				Assert.Equal(code, Text("SubMenuInviteUI(Clone)", "CodeStr_bmpfont"));
				Assert.Equal("2", Text("SubMenuInviteUI(Clone)", "CountNum"));
				host.Click("BtnLine");
				// Only the URL's end is compared: it must be the escaped message.
				Assert.Contains(Engine.OpenedUrls, u => u.EndsWith(WWW.EscapeURL("Play with me! My invite code is " + code)));
				host.Click("BtnTwitter");
				host.Frames(15);
				// This share opens in a web view; the fifteen frames let it open, and its message
				// gains the hashtag.
				Assert.Contains(WebViewPlugin.Open, v => v.Visible && v.Url == TwitterManager.GetURL("Play with me! My invite code is " + code + " #invite"));
				// The first attempt fails because login is not yet accepted; after
				// SetUserAcceptsLogin(true) the second attempt posts the message once.
				host.Click("BtnFacebook");
				Assert.True(host.Until("window/ptn1/button1"));
				Assert.Contains("Could not sign in to Facebook.", GameHost.Screen());
				host.Click("window/ptn1/button1");
				FB.SetUserAcceptsLogin(true);
				host.Click("BtnFacebook");
				Assert.True(host.Until("window/ptn1/button1"));
				Assert.Contains("Your invitation has been posted.", GameHost.Screen());
				Assert.Equal(new[] { "Play with me! My invite code is " + code }, FacebookSDKHelper.Posted);
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>Types the code into the serial code page's field and sends it; waits for the game's answer.</summary>
		static void SendSerialCode(GameHost host, string code)
		{
			// Waiting for the field covers the page's first opening as well as its return after a
			// dialog closes.
			Assert.True(host.Until("inputbg"));
			host.Type("inputbg", code);
			host.Click("EntryButton");
			Assert.True(host.Until("window/ptn1/button1"));
		}

		/// <summary>The serial code, issued with the start's --serial option: an unknown code is refused, the issued one sends its item set to the present box once, and
		/// a second use shows the game's message.</summary>
		[Fact]
		public void ASerialCodeSendsItsRewardToThePresentBoxOnce()
		{
			using (GameHost host = Menu()) {
				// The part after '=' names the reward the code gives; the single present checked
				// at the end is what that reward puts in the box.
				host.Server.Game.IssueSerialCode("SPRING2026=300003");
				host.Click("ItemSERIALCODE");
				SendSerialCode(host, "NOSUCHCODE");
				Assert.Contains("This serial code is not valid.", GameHost.Screen());
				host.Click("window/ptn1/button1");
				host.Frames(10);
				SendSerialCode(host, "SPRING2026");
				Assert.Contains("Your reward has been sent to the present box.", GameHost.Screen());
				host.Click("window/ptn1/button1");
				host.Frames(10);
				SendSerialCode(host, "SPRING2026");
				Assert.Contains("This serial code has already been used.", GameHost.Screen());
				// Single shows the refused and repeated uses added nothing: only the one valid use
				// left a present.
				GameServer.Present present = Play.Player(host).Presents.Single();
				Assert.Equal((2, 200001ul, 2u), (present.Kind, present.Id, present.Amount));
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void TheStoryLogListsClearedQuestsStoriesAndReplaysOne()
		{
			// A cleared quest is added before home, so the story log has a row 0 to list.
			using (GameHost host = Menu(a => a.Quests.Add(new GameServer.Quest { QuestId = 10020002, Status = 3, IsCleared = 1 }))) {
				host.Click("ItemSTORYLOG");
				Assert.True(host.Until("ScrollView/Grid/0/Btn"));
				Assert.Equal("Old Memories01", Text("ScrollView/Grid/0", "Label"));
				host.Click("ScrollView/Grid/0/Btn");
				Assert.True(host.Until("StoryScene"));
				host.Frames(90);
				Assert.Contains("The village was quiet the night we left.", GameHost.Screen());
				// One touch leaves the replay; the sub menu scene loads again, and its list is
				// rebuilt, hence the second wait.
				host.Run("touch");
				Assert.True(host.Until("SubMenuScene"));
				Assert.True(host.Until("ScrollView/Grid/0/Btn"));
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void HelpTermsCommunityAndDataTransferOpenTheirPages()
		{
			using (GameHost host = Menu()) {
				host.Click("ItemHELP");
				host.Frames(30);
				// Single picks the help page by its object name and fails if none or two are open.
				WebViewPlugin help = WebViewPlugin.Open.Single(v => v.ObjectName == "SubMenuHelpWebViewObject");
				Assert.Equal(Config.mResUrl + "/Help/ftbs_help_main.html", help.Url);
				Assert.True(help.Visible);
				// A mailto page event makes the game open a mail link whose body carries the
				// player id, URL-encoded.
				host.Run("page SubMenuHelpWebViewObject mailto");
				Assert.StartsWith("mailto:support%40example.com?subject=Inquiry&body=Player%20ID%3a%20" + PlayerData.Instance.PlayerInfoData.player_id, Engine.OpenedUrls.Last());
				host.Click("SubMenuHelpUI(Clone)/PageTitle/BackBtn");
				Assert.True(host.Until("ItemAGREEMENT"));
				// Going back closes the help web view, so it is no longer among the open ones.
				Assert.DoesNotContain(help, WebViewPlugin.Open);
				host.Click("ItemAGREEMENT");
				host.Frames(15);
				Assert.Contains(WebViewPlugin.Open, v => v.Visible && v.Url == Config.mResUrl + "/Agreement/terms_android.html");
				host.Click("ItemOFFICIAL");
				Assert.Single(LobiPlugin.OpenedCommunities);
				host.Click("ItemREC");
				Assert.Equal("PresentLobiPlay", LobiRecBridge.Posts.Single()[0]);
				host.Click("ItemDATA");
				// This entry asks first; OkButton opens its page, whose address carries this
				// device's UUID and type 2.
				host.Click("OkButton");
				host.Frames(15);
				Assert.Contains(WebViewPlugin.Open, v => v.Visible && v.Url.EndsWith("?UUID=" + Play.Uuid + "&type=2"));
				Assert.Empty(host.Exceptions);
			}
		}
	}
}
