using Host;
using UnityEngine;
using Xunit;

namespace HostTests
{
	/// <summary>The returning player's login, the login bonus, the home screen, its header and banners, and the session's upkeep (J08, J12, J13, J14, J18, J50).</summary>
	[Collection("Engine")]
	public class HomeTests
	{
		[Fact]
		public void ACachedUuidLogsInLoadsAndReachesHome()
		{
			using (GameHost host = Play.Home()) {
				Assert.Equal("QuestScene", Application.loadedLevelName);
				Assert.Equal(QuestScene.QUEST_STATE.HUB_SELECT, QuestScene.Instance.GetQuestState());
				Assert.Equal("Tester", PlayerData.Instance.PlayerInfoData.name);
				Assert.Equal(3, UnitDataManager.Instance.GetHaveNum());
				Assert.Contains("\"", Play.Player(host).Device);
				Assert.True(TimeManager.ServerTime > 1700000000u);
				Assert.Empty(host.Exceptions);
			}
		}

		[Fact]
		public void ASavedBattleOffersToResumeAndDecliningEndsItOnTheServer()
		{
			using (GameHost host = Play.Returning()) {
				Play.Player(host).IsBattle = true;
				host.Click("title_bg_sprite");
				Assert.True(host.Until("window/ptn2/button2"));
				Assert.Contains("A battle was left unfinished.", GameHost.Screen());
				host.Click("window/ptn2/button2");
				Assert.True(host.Until("QuestScene", 1500));
				Assert.False(Play.Player(host).IsBattle);
				Assert.Empty(host.Exceptions);
			}
		}
	}
}
