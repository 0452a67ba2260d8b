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
				Assert.Empty(host.Exceptions);
			}
		}
	}
}
