using System;
using Android;
using Host;
using UnityEngine.Hosting;
using Xunit;

namespace HostTests
{
	/// <summary>The device's side of the game: local notifications on suspend and resume (J51) and battle recording (J52), on the device's and Lobi's stand-ins.</summary>
	[Collection("Engine")]
	public class DeviceTests
	{
		[Fact]
		public void SuspendSchedulesStaminaFullAtTheTimeItFillsAndResumeCancelsIt()
		{
			using (GameHost host = Play.Returning()) {
				GameServer.Player p = Play.Player(host).Player;
				p.Stamina = 4;
				p.StaminaUpdateTime = GameServer.Game.Now - 100;
				host.Click("title_bg_sprite");
				Assert.True(host.Until("QuestScene", 1500));
				Engine.Pause(true);
				// 16 points short of 20, 100 s into the first: full 16 * 300 - 100 s after the last update.
				long full = p.StaminaUpdateTime + 16 * 300;
				Assert.Equal("Your stamina is full.", LocalNotification.Scheduled["NotifyLabel1"].Key);
				Assert.InRange(LocalNotification.Scheduled["NotifyLabel1"].Value, full - 15, full + 15);
				Assert.Equal("Your companions are waiting for you.", LocalNotification.Scheduled["NotifyLabel2"].Key);
				Engine.Pause(false);
				Assert.Empty(LocalNotification.Scheduled);
				Assert.Equal(new[] { "NotifyLabel1", "NotifyLabel2" }, LocalNotification.Cancelled);
				Assert.Empty(host.Exceptions);
			}
		}
	}
}
