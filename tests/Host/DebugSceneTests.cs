using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

namespace HostTests
{
	/// <summary>The debug and test scenes (J53-J63), loaded with the host's load after the start reached the title.</summary>
	[Collection("Engine")]
	public class DebugSceneTests
	{
		/// <summary>Boots, goes through the title's download (the masters and the sound sheets load) up to the new-game question, then loads the scene.</summary>
		static GameHost Load(string scene)
		{
			GameHost host = new GameHost(output: new StringWriter());
			host.Boot();
			Assert.True(host.Until("TOUCH_SCREEN"));
			host.Click("title_bg_sprite");
			host.Click("agreement_btn");
			Assert.True(host.Until("window/ptn2/button1"));
			host.Run("load " + scene);
			host.Frames(2);
			return host;
		}

		/// <summary>Taps the control an OnGUI pass showed with the text, as a finger on the screen would.</summary>
		static void TapGui(GameHost host, string text)
		{
			GuiControl c = Engine.GuiShown.First(g => g.Text == text && g.Kind != "label");
			Engine.Tap(new Vector2(c.Screen.x + c.Screen.width / 2f, Screen.height - (c.Screen.y + c.Screen.height / 2f)));
			host.Frames(2);
		}

		static bool Shows(string text)
		{
			return Engine.GuiShown.Any(g => g.Text == text);
		}

		static UILabel Label(string path)
		{
			return GameHost.Find(path).GetComponent<UILabel>();
		}

		[Fact]
		public void ZenrorexDebugScenePlaysTheNamedSoundsAndShowsTheSavedUuid()
		{
			using (GameHost host = Load("ZenrorexDebugScene")) {
				Label("bgm").text = "bgm01_Title";
				Label("jingle").text = "jingle_levelup";
				Label("se").text = "se01";
				GameHost.Find("sebutton").GetComponent<UIButtonOnClick>().onClickSEName = null; // its own click sound would follow
				host.Click("bgmbutton");
				host.Click("jinglebutton");
				host.Click("sebutton");
				CriAtomSource bgm = GameHost.Find("Bgm0").GetComponent<CriAtomSource>();
				Assert.Equal(("bgm01_Title", CriAtomSource.Status.Playing), (bgm.cueName, bgm.status));
				Assert.Equal("jingle_levelup", GameHost.Find("Jingle0").GetComponent<CriAtomSource>().cueName);
				Assert.Equal(("se01", CriAtomSource.Status.Playing), (GameHost.Find("Se0").GetComponent<CriAtomSource>().cueName, GameHost.Find("Se0").GetComponent<CriAtomSource>().status));
				host.Click("stopbutton");
				Assert.Equal(CriAtomSource.Status.Stop, bgm.status);
				GameSaveData.GetUUIDSaveData().mUUID = "saved-uuid";
				host.Run("touch");
				Assert.Equal("saved-uuid", Label("Panel2/Label").text);
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void AssetBundleLoadSceneDownloadsTheListAndEveryBundleThenGoesToTheLogo()
		{
			using (GameHost host = Load("AssetBundleLoadScene")) {
				Assert.True(host.Until("LogoScene", 200));
				var bundles = SydeRel.CAssetBundleManager.mAssetBundleData;
				Assert.Equal(4, bundles.Count);
				Assert.All(bundles, b => Assert.StartsWith(host.ServerUrl + "/FtbsData/Android/AssetBundle/Jp/Android/AssetBundleData/", b.mUrl));
				Assert.All(bundles, b => Assert.NotNull(b.mAssetBundle));
				Assert.Equal("LogoScene", Application.loadedLevelName);
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void PushDemoSetsAndCancelsTheLocalNotification()
		{
			using (GameHost host = Load("PushDemo")) {
				TapGui(host, "set notification");
				Assert.Equal("testtttt", Android.LocalNotification.Scheduled["test"].Key);
				TapGui(host, "cancel notification");
				Assert.False(Android.LocalNotification.Scheduled.ContainsKey("test"));
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void DebugSceneDestroyCheckGoesOnToTheNextSceneOnATap()
		{
			using (GameHost host = Load("DebugSceneDestroyCheck")) {
				host.Run("touch");
				host.Frames(1);
				Assert.Equal(AppManager.NextSceneName, Application.loadedLevelName);
				Assert.Equal("TitleScene", Application.loadedLevelName);
				Assert.Empty(host.Exceptions);
			}
		}
	}
}
