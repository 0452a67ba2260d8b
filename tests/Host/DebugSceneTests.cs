using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

namespace HostTests
{
	/// <summary>The debug and test scenes, loaded with the host's load after the start reached the title.</summary>
	[Collection("Engine")]
	public class DebugSceneTests
	{
		/// <summary>Boots, goes through the title's download (the masters and the sound sheets load) up to the new-game question, then
		/// loads the scene and sets on its scripts what the scene file holds (set commands).</summary>
		static GameHost Load(string scene, StringWriter output = null, params string[] sets)
		{
			GameHost host = new GameHost(output: output ?? new StringWriter());
			host.Boot();
			Assert.True(host.Until("TOUCH_SCREEN"));
			host.Click("title_bg_sprite");
			host.Click("agreement_btn");
			Assert.True(host.Until("window/ptn2/button1"));
			host.Run("load " + scene);
			foreach (string set in sets) {
				host.Run("set " + set);
			}
			host.Frames(2);
			return host;
		}

		/// <summary>The host's gui command: taps the control an OnGUI pass showed with the text.</summary>
		static void TapGui(GameHost host, string text)
		{
			Assert.True(host.Gui(text), string.Join("\n", host.Exceptions));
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
				host.Run("type bgm bgm01_Title");
				host.Run("type jingle jingle_levelup");
				host.Run("type se se01");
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
				host.Run("key Mouse1"); // a right click stores this run's UUID
				Assert.Equal("set:" + GameSaveData.GetUUIDSaveData().mUUID, Label("Panel1/Label").text);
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
		public void UITestViewerPagesThroughItsTexturesByTapping()
		{
			using (GameHost host = Load("UITestViewer", null, "UITestViewer texNames a|b|c")) {
				Assert.Equal(("a", "1/3"), (Label("Label_TexName").text, Label("Label_Page").text));
				Engine.Tap(new Vector2(400, 700)); // above the middle: the right half pages forward, the left back
				host.Frames(2);
				Assert.Equal(("b", "2/3"), (Label("Label_TexName").text, Label("Label_Page").text));
				Engine.Tap(new Vector2(100, 700));
				host.Frames(2);
				Engine.Tap(new Vector2(100, 700));
				host.Frames(2);
				Assert.Equal(("c", "3/3"), (Label("Label_TexName").text, Label("Label_Page").text));
				Engine.Tap(new Vector2(100, 200)); // below it, the name goes
				host.Frames(2);
				Assert.Null(GameHost.Find("Label_TexName"));
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void LWFTestListsTheAnimationsOfItsListAndPlaysTheOneTicked()
		{
			using (GameHost host = Load("LWFTest", null, "LWFTest skin Skin")) {
				host.Frames(2);
				LwfObjectWrap lwf = GameObject.Find("LwfRoot").transform.FindChild("DramevioLogo").GetComponent<LwfObjectWrap>();
				Assert.False(lwf.gameObject.activeSelf);
				TapGui(host, "DramevioLogo");
				Assert.True(lwf.gameObject.activeSelf);
				Assert.True(lwf.isPlaying());
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>The small OnGUI demos, one after another: PlayerPrefs and the native cache, the billing bridge (the store's
		/// stand-in answers unpaid), NGUI's byte count, iTween's link.</summary>
		[Fact]
		public void TheGuiDemosSaveLoadBillCountAndLink()
		{
			StringWriter log = new StringWriter();
			using (GameHost host = Load("ApplicationCacheDemo", log)) {
				TapGui(host, "Player Prefs Save");
				TapGui(host, "Player Prefs Load");
				TapGui(host, "User Defaults Save");
				TapGui(host, "User Defaults Load");
				host.Frames(2);
				Assert.True(Shows("player prefs save"));
				Assert.True(Shows("user defaults save"), string.Join("|", Engine.GuiShown.Select(g => g.Text)));

				host.Run("load BridgeBillingDemo");
				host.Frames(2);
				TapGui(host, "Get Detail");
				TapGui(host, "Billing test billing_1");
				host.Frames(5);
				Assert.Contains("[Log] success", log.ToString());

				host.Run("load UIInputTest");
				host.Frames(2);
				TapGui(host, "TestDa");
				Assert.True(Shows("15")); // five wide characters count two each

				host.Run("load SampleInfo");
				host.Frames(2);
				TapGui(host, "http://itween.pixelplacement.com");
				Assert.Equal("http://itween.pixelplacement.com", Engine.OpenedUrls.Last());
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>The other demos: EffectTest's arrow keys, the iTween samples, the frame-rate label and overlay, 003's web view demo.</summary>
		[Fact]
		public void TheOtherDemosPlayEffectsTweenAndShowTheFrameRate()
		{
			using (GameHost host = Load("EffectTest")) {
				host.Run("key LeftArrow");
				host.Run("key DownArrow");
				host.Frames(1);
				Transform effects = EffectManager.Instance.transform;
				Assert.NotNull(effects.FindChild("1"));
				Assert.NotNull(effects.FindChild("4"));

				GameObject cube = new GameObject("cube");
				cube.AddComponent<MoveSample>();
				cube.AddComponent<RotateSample>();
				FPSLabelObject fps = cube.AddComponent<FPSLabelObject>();
				fps.SetFpsLabel(Vector3.zero);
				host.Frames(15);
				Assert.NotEqual(0f, cube.transform.position.x);
				Assert.NotEqual(Quaternion.identity, cube.transform.rotation);
				Assert.Equal(30f, float.Parse(cube.transform.FindChild("FPSLabel").GetComponent<UILabelCustom>().text), 3);

				host.Run("load FramerateCheckScript");
				host.Run("set FramerateCheckScript guiDisible true");
				host.Frames(2);
				Assert.True(Shows("Framerate:" + Application.targetFrameRate));

				host.Run("load WebViewDemo");
				host.Frames(2);
				TapGui(host, "表示");
				Assert.Contains(Android.WebViewPlugin.Open, v => v.Visible && v.ObjectName == "WebViewObject");
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>The AI check: an enemy id typed in, its AI entries loaded from cl_enemy_ai, Check picks the entry a battle would.</summary>
		[Fact]
		public void BattleAiTestSceneLoadsAnEnemysAiAndChecksWhichEntryTriggers()
		{
			using (GameHost host = Load("BattleAiTestScene")) {
				host.Run("type 50000 1");
				TapGui(host, "Load Enemy AI");
				TapGui(host, "Check");
				Assert.True(Shows("Ai Id : 1"));
				Assert.True(Shows("Trigger : HP_DOWN_RATE : Value : 100"));
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>The skill check: a unit loaded by its id takes a skill typed into the Add field; its leader skill triggered by
		/// Leader and Check raises its HP by the skill's effect; unticked, the next Check takes the effect off again, and the added
		/// skill triggers once the HP slider is moved down to its threshold.</summary>
		[Fact]
		public void BattleUnitSkillTestSceneChecksWhichSkillsTriggerAndAppliesTheirEffects()
		{
			using (GameHost host = Load("BattleUnitSkillTestScene")) {
				host.Run("type 50000 100100004");
				host.Run("gui Load Unit");
				Assert.True(Shows("Name : Dorn"));
				host.Run("type \"\" 2002"); // the Add field starts empty
				host.Run("gui Add");
				Assert.True(Shows("Skill Name : Last Stand"));
				host.Run("gui Leader");
				host.Run("gui Check");
				Assert.True(Shows("Skill Effect Type : HP_RATE"));
				Assert.True(Shows("Hp : 770"));
				Assert.False(Shows("Trigger 0 : HP_DOWN_RATE")); // Last Stand waits for HP 30% or less
				host.Run("gui Leader");
				host.Run("slide 100 0.25");
				host.Run("gui Check");
				Assert.False(Shows("Hp : 770"));
				Assert.True(Shows("Hp 25 %") && Shows("Trigger 0 : HP_DOWN_RATE") && Shows("Atk 0 : 130"));
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>The story check: the story scene with the check script plays the story of the id set on it and, with log on,
		/// lists each command it ran; at the end it stays in the scene.</summary>
		[Fact]
		public void StoryCheckScenePlaysTheChosenStoryAndLogsItsCommands()
		{
			using (GameHost host = Load("StoryCheckScene", null, "StoryCheckScene storyID 1002000201", "StoryCheckScene log true")) {
				host.Frames(90);
				Assert.Contains("The village was quiet the night we left.", GameHost.Screen());
				host.Run("touch");
				host.Frames(60);
				Assert.Equal("StoryCheckScene", Application.loadedLevelName);
				Assert.True(Shows("StoryFadeOut,Black,0.5\nStoryText,Aren,The village was quiet the night we left.\nStoryInputWait\nStoryFadeIn,Black,0.5\nEnd\n"));
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>The map scroll test: its camera and map under MoveRoot start the scroll, zoom and map helpers; a drag scrolls the map, two fingers closing zoom it out.</summary>
		[Fact]
		public void QuaviroTestSceneScrollsItsMapByADrag()
		{
			using (GameHost host = Load("QuaviroTestScene")) {
				Camera camera = TestCamera.getMapCamera();
				Assert.Same(GameHost.Find("QuaviroTestScene/MoveRoot/Camera").GetComponent<Camera>(), camera);
				Assert.NotNull(TestCamera.getMap());
				Assert.NotNull(TestCamera.getScroll());
				Assert.NotNull(TestCamera.getZoom());
				Assert.Equal(1f, camera.orthographicSize); // no zoom before a pinch
				Vector3 before = camera.transform.position;
				Engine.Press(new Vector2(270, 480));
				for (int x = 250; x >= 150; x -= 20) {
					host.Frames(1);
					Engine.Move(new Vector2(x, 480));
				}
				Engine.Release(new Vector2(150, 480));
				host.Frames(30);
				Assert.True(camera.transform.position.x > before.x); // the finger went left, the map follows it
				host.Run("pinch 270 480 300 100");
				Assert.True(camera.orthographicSize > 1.2f);
				Assert.Empty(host.Exceptions);
			}
		}

		/// <summary>The model viewer: its list files load into its menus; the chosen model comes with its motion menu, whose
		/// button plays that motion on the model and, with CameraMove ticked, moves the model camera along the motion's camera
		/// path; the effect menu plays the chosen effect. The map viewer places the chosen map; the bundle viewer loads its model;
		/// the unit motion viewer lists the units.</summary>
		[Fact]
		public void TheModelViewerShowsTheChosenModelMotionCameraEffectAndMap()
		{
			using (GameHost host = Load("MV_Model_DS", null, "ModelControl ModelControl.loadPathList")) { // no model folders: its list stays empty
				host.Run("gui c001");
				Animator model = GameObject.Find("c001(Clone)").GetComponent<Animator>();
				host.Run("gui CameraMove");
				host.Run("gui 1");
				Assert.True(model.GetCurrentAnimatorStateInfo(0).IsName("1"));
				Assert.False(GameObject.Find("ModelCamera").GetComponent<ModelViewer.CameraControl>().enabled);
				host.Run("gui Effect");
				host.Run("gui 2"); // its load takes a frame or two, and a blank effect has no part to play, so it ends in its first frame
				Assert.Contains(Enumerable.Range(0, 3), _ => { host.Frames(1); return EffectManager.Instance.transform.FindChild("2") != null; });
				Assert.Empty(host.Exceptions);

				host.Run("load MV_Model_PL2");
				host.Frames(2);
				host.Run("gui Map");
				host.Run("gui map01");
				Assert.Equal("map01(Clone)", GameObject.Find("MapRoot").transform.GetChild(0).name);

				host.Run("load MV_Model_DS2"); // the bundle list, then the model it names
				Assert.True(host.Until("natsu00(Clone)", 30));

				host.Run("load MV_Model_PL"); // the unit list as "unit id:model id"
				host.Frames(2);
				Assert.Contains("label  100100004:100100004", GameHost.Screen());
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
