// Stands in for the game's server: missions (the board, progress, claiming) and the achievements' reward claim.
using System.Linq;

namespace GameServer
{
	public partial class Game
	{
		/// <summary>MISSION_STATUS 3 CLEAR.</summary>
		public const int MISSION_CLEAR = 3;

		/// <summary>The mission board holds three (Mission0-2 of the client's MissionUI).</summary>
		public const int MISSION_BOARD = 3;

		/// <summary>Missions of cl_mission the player has not had occur while the board has room; then their progress and claims.</summary>
		[Rpc(13100)]
		private void mission_check(Call c)
		{
			foreach (string[] row in Master.Rows("cl_mission")) {
				uint id = Master.U(row, 0);
				if (c.Account.Missions.Count < MISSION_BOARD && !c.Account.Missions.Any(m => m.MissionId == id)) {
					var mission = new Mission { MissionId = id, OccurDate = System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss") };
					c.Account.Missions.Add(mission);
					c.Push(13000, new { mission_info = mission.Info });
				}
			}
			CheckMissions(c);
			c.Result(0);
		}

		/// <summary>
		/// The progress of each open mission (cl_mission: id, name, type, condition, count): a QUEST_CLEAR mission counts the
		/// quests cleared, the others what the battles recorded. One that reaches its count is cleared and its rewards given.
		/// </summary>
		private void CheckMissions(Call c)
		{
			Account a = c.Account;
			foreach (Mission m in a.Missions.Where(m => m.Status != MISSION_CLEAR)) {
				string[] row = Master.Row("cl_mission", m.MissionId);
				uint target = Master.U(row, 4);
				uint progress = row?[2] == "QUEST_CLEAR" ? (uint)a.Quests.Count(q => q.IsCleared != 0) : m.ProgressCount;
				if (progress != m.ProgressCount) {
					m.ProgressCount = progress;
					c.Push(13011, new { mission_id = m.MissionId, progress_count = progress });
				}
				if (target > 0 && progress >= target) {
					m.Status = MISSION_CLEAR;
					c.Push(13010, new { mission_id = m.MissionId, status = m.Status });
					foreach (string[] reward in Master.Rows("cl_mission_reward").Where(r => Master.U(r, 0) == m.MissionId)) {
						EventGrant(c, reward[1], Master.U(reward, 2), Master.U(reward, 3));
					}
				}
			}
		}

		/// <summary>Claims an achievement (cl_commission) whose count is reached, once: its item set is given. The client moves it to the received list itself.</summary>
		[Rpc(24010)]
		private void commission_reward_receive(Call c)
		{
			uint id = (uint)c.Num("commission_id");
			object info = CommissionList(c.Account).FirstOrDefault(o => ((dynamic)o).commission_id == id);
			string[] row = Master.Row("cl_commission", id);
			if (info == null || ((dynamic)info).status != 1 || !c.Account.CommissionsReceived.Add(id)) {
				c.Result(ERROR_GENERIC);
				return;
			}
			EventGrantItemSet(c, Master.U(row, 5));
			c.Result(0);
		}
	}
}
