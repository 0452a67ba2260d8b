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
		static GameHost Load(string scene)
		{
			GameHost host = new GameHost(output: new StringWriter());
			host.Boot();
			Assert.True(host.Until("TOUCH_SCREEN"));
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
