using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Host;
using SydeRel;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

namespace HostTests
{
	/// <summary>Every test that runs the engine joins this collection: they share the engine's statics, so they run alone, one at a time.</summary>
	[CollectionDefinition("Engine", DisableParallelization = true)]
	public class EngineCollection
	{
	}

	/// <summary>The start: the host boots the game in-process against the server stand-in.</summary>
	[Collection("Engine")]
	public class StartTests
	{
		static GameHost Boot()
		{
			GameHost host = new GameHost(output: new StringWriter());
			host.Boot();
			return host;
		}

		/// <summary>The title's touch, the terms' agreement on a first run, then the session, the version checks and the download.</summary>
		static void TouchTitle(GameHost host)
		{
			host.Click("title_bg_sprite");
			host.Click("agreement_btn");
		}

		[Fact]
		public void TheLogoGivesWayToTheTitle()
		{
			using (GameHost host = Boot()) {
				host.Frames(1);
				Assert.NotNull(GameHost.Find("LogoScene"));
				Assert.True(host.Until("TOUCH_SCREEN"));
				Assert.Equal("TitleScene", Application.loadedLevelName);
				Assert.Null(GameHost.Find("LogoScene"));
				string screen = GameHost.Screen();
				Assert.Contains("button title_bg_sprite", screen);
				Assert.Contains("button InfoBtn", screen);
				Assert.Contains("button FileRepairBtn", screen);
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void TouchingTheTitleChecksVersionsAndLoadsUpToTheNewGameQuestion()
		{
			using (GameHost host = Boot()) {
				host.Server.Game.AndroidVersion = "2.0.5.7";
				host.Server.Game.SoundVersion = 3;
				Assert.True(host.Until("TOUCH_SCREEN"));
				TouchTitle(host);
				Assert.True(host.Until("window/ptn2/button1"));
				Assert.Equal(3u, TitleScene.Instance.mSoundVersion);
				Assert.Equal("5", GameSaveData.GetEtcSaveData().mCleanCacheVersion);
				Assert.Equal("7", GameSaveData.GetEtcSaveData().mMinorVersion);
				Assert.Contains("New Game", GameHost.Screen());
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>Every key the game's code looks up by name (GetString("…")) has its text in one of the two string tables, as the game's CSV reader reads them.</summary>
		[Fact]
		public void EveryStringKeyTheCodeNamesHasItsText()
		{
			HashSet<string> keys = new[] { "AssetBundleData/Common/OnMemory/csv/ui_string.csv", "LocalData/Text/local_ui_string.csv" }
				.SelectMany(f => CUtility.parseCsvData(File.ReadAllText(Path.Combine(Engine.DataFolder, f)))).Where(row => row.Length > 1).Select(row => row[0]).ToHashSet();
			IEnumerable<string> named = Directory.GetFiles(Path.Combine(Engine.DataFolder, "..", "src"), "*.cs", SearchOption.AllDirectories)
				.SelectMany(f => Regex.Matches(File.ReadAllText(f), @"Instance\s*\.\s*GetString\s*\(\s*""(\w+)""\s*\)").Select(m => m.Groups[1].Value));
			Assert.Empty(named.Where(key => !keys.Contains(key)).Distinct());
		}

		[Fact]
		public void ANewerMajorVersionSendsThePlayerToTheStoreAndQuits()
		{
			using (GameHost host = Boot()) {
				host.Server.Game.AndroidVersion = "3.0.0.0";
				Assert.True(host.Until("TOUCH_SCREEN"));
				TouchTitle(host);
				Assert.True(host.Until("window/ptn1/button1"));
				Assert.False(Engine.QuitRequested);
				host.Click("window/ptn1/button1");
				Assert.True(Engine.QuitRequested);
				Assert.Equal(new[] { host.ServerUrl + "/store/android" }, Engine.OpenedUrls);
				Assert.Empty(host.Exceptions);
			}
		}
	}
}
