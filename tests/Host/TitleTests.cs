/*
 * Drives the title screen on a fresh GameHost per test: Boot starts the game and waits for the
 * touch prompt, and the helpers build on each other, ToNameEntry going through ToNewGameQuestion,
 * which touches the title and accepts the terms. Pages count as shown only while an open web view
 * is visible with the exact URL. Tests that need a second account create it with requests 120 and
 * 201 through a ServerClient before touching the game. The restart test keeps a temporary save
 * folder and deletes it in finally.
 */
using System;
using System.IO;
using System.Linq;
using Android;
using Host;
using Tests.Network;
using UnityEngine;
using Xunit;

namespace HostTests
{
	/// <summary>The title's buttons and a new account, against the server stand-in; the web views run on the
	/// device's web view plug-in stand-in, which records the page it shows.</summary>
	[Collection("Engine")]
	public class TitleTests
	{
		/// <summary>
		/// A given save folder lets a second Boot read what the first one saved.
		/// </summary>
		static GameHost Boot(string saveFolder = null)
		{
			GameHost host = new GameHost(saveFolder: saveFolder, output: new StringWriter());
			host.Boot();
			Assert.True(host.Until("TOUCH_SCREEN"));
			return host;
		}

		/// <summary>The native web view showing the page, or null.</summary>
		static WebViewPlugin Page(string url)
		{
			// Hidden web views do not count, and the URL must match exactly.
			return WebViewPlugin.Open.Find(p => p.Url == url && p.Visible);
		}

		/// <summary>A first run up to the question new game or continue.</summary>
		static void ToNewGameQuestion(GameHost host)
		{
			host.Click("title_bg_sprite");
			host.Click("agreement_btn");
			Assert.True(host.Until("window/ptn2/button1"));
		}

		/// <summary>A new game with an empty invite code, up to the name entry.</summary>
		static void ToNameEntry(GameHost host)
		{
			ToNewGameQuestion(host);
			host.Click("window/ptn2/button1");
			host.Click("invite_button_sprite");
			Assert.True(host.Until("create_player_panel/ok_button_sprite"));
		}

		/// <summary>Runs frames until the screen shows the text (at most 300); true when it does.</summary>
		static bool UntilText(GameHost host, string text)
		{
			// The text is checked before each frame, so text already shown costs no frame; after
			// 300 frames the last check gives the result.
			for (int i = 0; i < 300 && !GameHost.Screen().Contains(text); i++) {
				host.Frames(1);
			}
			return GameHost.Screen().Contains(text);
		}

		[Fact]
		public void TheTermsOpenOnTheFirstTapAndOnlyAgreeingSavesIt()
		{
			using (GameHost host = Boot()) {
				string terms = host.ServerUrl + "/Agreement/terms_android.html";
				host.Click("title_bg_sprite");
				// Fifteen frames let the web view open.
				host.Frames(15);
				Assert.NotNull(Page(terms));
				// Dissent hides the terms, leaves mAgreementCheck at 0 and keeps the touch prompt,
				// so the next tap opens the terms again.
				host.Click("dissent_btn");
				host.Frames(15);
				Assert.Null(Page(terms));
				Assert.Equal(0u, GameSaveData.GetEtcSaveData().mAgreementCheck);
				Assert.NotNull(GameHost.Find("TOUCH_SCREEN"));

				host.Click("title_bg_sprite");
				host.Click("agreement_btn");
				// Agreeing stores 1 at once, before any frame runs, and removes the touch prompt.
				Assert.Equal(1u, GameSaveData.GetEtcSaveData().mAgreementCheck);
				Assert.Null(GameHost.Find("TOUCH_SCREEN"));
				Assert.True(host.Until("window/ptn2/button1"));
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void TheInfoButtonShowsTheNewsPage()
		{
			using (GameHost host = Boot()) {
				host.Click("InfoBtn");
				host.Frames(15);
				Assert.NotNull(Page(host.ServerUrl + "/Information/list.html"));
				Assert.Contains("label  News", GameHost.Screen());
				host.Click("webview_close_btn");
				host.Frames(15);
				Assert.Null(Page(host.ServerUrl + "/Information/list.html"));
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void FileRepairCleansTheCacheAndDownloadsAgain()
		{
			using (GameHost host = Boot()) {
				// A bundle a former run downloaded.
				string bundle = host.ServerUrl + "/FtbsData/Android/AssetBundle/AssetBundleData/Common/OnMemory?version=1";
				// The bundle is cached as version 1 first, running frames until the download is
				// done, so the repair has something to delete.
				WWW earlier = WWW.LoadFromCacheOrDownload(bundle, 1);
				while (!earlier.isDone) {
					host.Frames(1);
				}
				Assert.True(Caching.IsVersionCached(bundle, 1));

				host.Click("FileRepairBtn");
				// The repair also passes the terms' agreement before its question.
				host.Click("agreement_btn");
				Assert.True(UntilText(host, "Delete the downloaded data and download it again?"));
				host.Click("window/ptn2/button1");
				// Confirming deletes the cached bundle at once; the loading gauge then fetches it
				// again on the way to the new game question.
				Assert.False(Caching.IsVersionCached(bundle, 1));
				Assert.True(host.Until("loading_gauge_progressbar"));
				Assert.True(UntilText(host, "New Game"));
				Assert.True(Caching.IsVersionCached(bundle, 1));
				// The agreement survives the cache cleaning.
				Assert.Equal(1u, GameSaveData.GetEtcSaveData().mAgreementCheck);
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void ContinuingLinksThisDeviceToAnAccountAndLogsIn()
		{
			// A unique folder lets the second boot find the UUID the first one saved; finally
			// removes it even when an assert fails.
			string save = Path.Combine(Path.GetTempPath(), "lordania-title-" + Guid.NewGuid().ToString("N"));
			string uuid;
			try {
				using (GameHost host = Boot(save)) {
					using (ServerClient oldDevice = new ServerClient(host.ServerUrl)) {
						// Another device opens a session and creates the account that this device
						// is then linked to.
						oldDevice.Send(120, "{}");
						oldDevice.Send(201, "{\"auth\":{\"uuid\":\"old-device\",\"device_type\":2,\"invite_code\":null}}");
					}
					GameServer.Account account = host.Server.Game.FindAccount("old-device");
					// No Data button yet: this is the first start in this save folder.
					Assert.Null(GameHost.Find("DataBtn"));
					ToNewGameQuestion(host);
					// The question's second button is continue.
					host.Click("window/ptn2/button2");
					Assert.True(UntilText(host, "Sign in on the next page to carry over your data."));
					host.Click("window/ptn2/button1");
					host.Frames(15);
					// The UUID is read once the link page is open, and that page's address carries
					// it.
					uuid = GameSaveData.GetUUIDSaveData().mUUID;
					Assert.NotNull(Page("https://account-link.example/ntv/34/update/top?UUID=" + uuid + "&type=2"));
					// The player signs in on the link page, which binds the account to this device.
					host.Server.Game.LinkDevice(account, uuid);
					host.Click("webview_close_btn");
					// Closing the page brings the question back; continue then logs in as the
					// linked account.
					Assert.True(host.Until("window/ptn2/button2"));
					host.Click("window/ptn2/button2");
					Assert.True(host.Until("LoadingScene"));
					Assert.True(NetworkManager.Instance.mIsLogin);
					Assert.NotEmpty(account.Device);
					Assert.Empty(host.Exceptions);
				}
				// The next start reads the saved UUID: the Data button opens its link page.
				using (GameHost host = Boot(save)) {
					host.Click("DataBtn");
					host.Frames(15);
					Assert.NotNull(Page("https://account-link.example/ntv/34/reg/top?UUID=" + uuid + "&type=2"));
					Assert.Empty(host.Exceptions);
				}
			} finally {
				Directory.Delete(save, true);
			}
		}

		/// <summary>A wrong invite code shows the game's message; a right one, during the invite event, creates the account and
		/// puts the event's rewards in the present boxes of both players.</summary>
		[Fact]
		public void AWrongInviteCodeShowsTheMessageAndARightOneCreatesTheAccount()
		{
			using (GameHost host = Boot()) {
				using (ServerClient friend = new ServerClient(host.ServerUrl)) {
					friend.Send(120, "{}");
					friend.Send(201, "{\"auth\":{\"uuid\":\"friend\",\"device_type\":2,\"invite_code\":null}}");
				}
				GameServer.Account inviter = host.Server.Game.FindAccount("friend");
				// The invite event must be running for a right code to give both players their
				// rewards.
				host.Server.Game.ScheduleEvent("INVITE");
				ToNewGameQuestion(host);
				host.Click("window/ptn2/button1");
				Assert.True(host.Until("invite_button_sprite"));
				host.Run("type invite_input_label_bmpfont NOSUCHCODE"); // the keyboard fills the field's label, which the game reads
				host.Click("invite_button_sprite");
				Assert.True(UntilText(host, "That invite code is not valid."));
				string uuid = GameSaveData.GetUUIDSaveData().mUUID;
				// A refused code creates no account for this device.
				Assert.Null(host.Server.Game.FindAccount(uuid));
				host.Click("window/ptn1/button1");

				host.Run("type invite_input_label_bmpfont " + inviter.InviteCode);
				host.Click("invite_button_sprite");
				Assert.True(host.Until("create_player_panel/ok_button_sprite"));
				Assert.Equal("CreatePlayerScene", Application.loadedLevelName);
				// The right code creates the account, records the inviter and puts one present in
				// each box.
				Assert.Same(inviter, host.Server.Game.FindAccount(uuid).InvitedBy);
				Assert.Equal("Stamina Elixir x1", host.Server.Game.FindAccount(uuid).Presents.Single().Body);
				Assert.Equal("Magic Stone x5", inviter.Presents.Single().Body);
				Assert.True(NetworkManager.Instance.mIsLogin);
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void ANewAccountNamesThePlayerInTenLettersAndGoesToTheTutorialStory()
		{
			using (GameHost host = Boot()) {
				ToNameEntry(host);
				Assert.NotNull(host.Server.Game.FindAccount(GameSaveData.GetUUIDSaveData().mUUID));
				// The name is cut to ten letters: HeroOfLordania, 14 letters, becomes HeroOfLord.
				host.Type("playername_input", "HeroOfLordania");
				host.Click("create_player_panel/ok_button_sprite");
				Assert.True(UntilText(host, "Play as HeroOfLord?"));
				host.Click("window/ptn2/button1");
				Assert.True(host.Until("StoryScene"));
				Assert.Equal("HeroOfLord", TutorialManager.Instance.player_name);
				Assert.True(TutorialManager.Instance.IsTutorial);
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void AnEmptyNameAndAnNgWordShowTheGamesMessages()
		{
			using (GameHost host = Boot()) {
				ToNameEntry(host);
				// A full-width space and a plain space together count as an empty name.
				host.Type("playername_input", "　 ");
				host.Click("create_player_panel/ok_button_sprite");
				Assert.True(UntilText(host, "Please enter a name."));
				host.Click("window/ptn1/button1");

				host.Type("playername_input", "TheAdmin");
				host.Click("create_player_panel/ok_button_sprite");
				// The banned word passes the confirmation; the refusal comes after it.
				host.Click("window/ptn2/button1");
				Assert.True(UntilText(host, "That name contains a word that cannot be used."));
				host.Click("window/ptn1/button1");
				host.Frames(15);
				Assert.Equal("CreatePlayerScene", Application.loadedLevelName);
				// After the refusal, every button takes clicks again and the scene stays on name
				// entry.
				Assert.True(UIButtonOnClick.IsAllActive);
				Assert.Empty(host.Exceptions);
			}
		}
	}
}
