// Stands in for the game's server: missions (the board, progress, claiming) and the achievements' reward claim.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	public partial class Account
	{
		/// <summary>The missions cleared and taken off the board; they do not occur again.</summary>
		public SortedSet<uint> MissionsDone = new SortedSet<uint>();
	}

	public partial class Game
	{
		/// <summary>MISSION_STATUS 3 CLEAR.</summary>
		public const int MISSION_CLEAR = 3;

		/// <summary>The mission board holds three (Mission0-2 of the client's MissionUI).</summary>
		public const int MISSION_BOARD = 3;

		/// <summary>Takes the missions cleared by an earlier call off the board (MISSION_REMOVE); missions of cl_mission the player has not had
		/// occur while the board has room; then their progress and claims.</summary>
		[Rpc(13100)]
		private void mission_check(Call c)
		{
			foreach (Mission m in c.Account.Missions.Where(m => m.Status == MISSION_CLEAR).ToList()) {
				c.Account.Missions.Remove(m);
				c.Account.MissionsDone.Add(m.MissionId);
				c.Push(13001, new { mission_id = m.MissionId });
			}
			foreach (string[] row in Master.Rows("cl_mission")) {
				uint id = Master.U(row, 0);
				if (c.Account.Missions.Count < MISSION_BOARD && !c.Account.Missions.Any(m => m.MissionId == id) && !c.Account.MissionsDone.Contains(id)) {
					var mission = new Mission { MissionId = id, OccurDate = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss") };
					c.Account.Missions.Add(mission);
					c.Push(13000, new { mission_info = mission.Info });
				}
			}
			CheckMissions(c);
			c.Result(0);
		}

		/// <summary>
		/// The progress of each open mission (cl_mission: id, name, type, condition, count): a QUEST_CLEAR mission counts the
		/// quests cleared, the others add what a cleared quest gained of their type, up to their count. One that reaches its count
		/// is cleared and its rewards given; gives those cleared with their rewards, as the quest's mission_reward_info lists them.
		/// </summary>
		private object[] CheckMissions(Call c, Dictionary<string, uint> gains = null)
		{
			Account a = c.Account;
			var cleared = new List<object>();
			foreach (Mission m in a.Missions.Where(m => m.Status != MISSION_CLEAR)) {
				string[] row = Master.Row("cl_mission", m.MissionId);
				uint target = Master.U(row, 4);
				uint progress = row[2] == "QUEST_CLEAR" ? (uint)a.Quests.Count(q => q.IsCleared != 0) : Math.Min(target, m.ProgressCount + (gains?.GetValueOrDefault(row[2]) ?? 0));
				if (progress != m.ProgressCount) {
					m.ProgressCount = progress;
					c.Push(13011, new { mission_id = m.MissionId, progress_count = progress });
				}
				if (target > 0 && progress >= target) {
					m.Status = MISSION_CLEAR;
					c.Push(13010, new { mission_id = m.MissionId, status = m.Status });
					string[][] rewards = Master.Rows("cl_mission_reward").Where(r => Master.U(r, 0) == m.MissionId).ToArray();
					foreach (string[] reward in rewards) {
						EventGrant(c, reward[1], Master.U(reward, 2), Master.U(reward, 3));
					}
					cleared.Add(new {
						mission_id = m.MissionId,
						reward_data = RewardInfo(rewards),
					});
				}
			}
			return cleared.ToArray();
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
