// Stands in for the game's server: the home screen's entry chain (present amount, friend requests, banners, quest rates, commissions; missions in Mission.cs).
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GameServer
{
	public partial class Account
	{
		/// <summary>The present box.</summary>
		public List<Present> Presents = new List<Present>();
		/// <summary>FRIEND_STATUS per other player: 1 REQUEST (sent), 2 RECEIVE (received), 3 FRIEND.</summary>
		public Dictionary<Account, int> Friends = new Dictionary<Account, int>();
		/// <summary>The cl_commission ids whose reward was received.</summary>
		public SortedSet<uint> CommissionsReceived = new SortedSet<uint>();
	}

	/// <summary>A present in the box: PRESENT_KIND 1 UNIT, 2 ITEM, 3 MONEY, 4 BILLING, 5 POINT.</summary>
	public partial class Present
	{
		public ulong Uniqid;
		public int Kind;
		public ulong Id;
		public uint Amount;
		public string Subject = string.Empty;
		public string Body = string.Empty;
		public string Sender = string.Empty;
		public uint SendTime;
		public byte IsRead;

		public object Info => new {
			present_uniqid = Uniqid.ToString(), present_kind = Kind, present_id = Id.ToString(), present_amount = Amount,
			message_subject = Subject, message_body = Body, sender_name = Sender, send_time = SendTime, is_read = IsRead,
			present_unit = Kind == 1 ? new object[] { new { unit_id = (uint)Id, level = 1, special_level = 1 } } : new object[0],
		};
	}

	/// <summary>A banner of the home screen: its image's URL and its link ("url:…", "questid:…", or the gacha, shop, invite links).</summary>
	public class Banner
	{
		public string ImageUrl;
		public string LinkValue;
	}

	public partial class Game
	{
		/// <summary>FRIEND_STATUS RECEIVE: a request from the other player waits for an answer.</summary>
		public const int FRIEND_RECEIVE = 2;

		/// <summary>The banners this server shows on the home screen (LoadBanners reads the shipped ones).</summary>
		public readonly List<Banner> Banners = new List<Banner>();

		/// <summary>Adds the banners of Banner/banner_list.csv in the data folder, rows "image path in the data folder,link",
		/// each image served by the resource host at the server's URL.</summary>
		public void LoadBanners(string dataFolder, string url)
		{
			foreach (string line in File.ReadAllLines(Path.Combine(dataFolder, "Banner", "banner_list.csv")).Where(l => l.Length > 0)) {
				string[] row = line.Split(',');
				Banners.Add(new Banner { ImageUrl = url + "/FtbsData/Android/AssetBundle/" + row[0], LinkValue = row[1] });
			}
		}

		/// <summary>The campaign rates of quest rewards (player EXP, free money); 1 is none.</summary>
		public double QuestExpRate = 1, QuestMoneyRate = 1;

		/// <summary>RESULT_CODE.ERROR_MAINTENANCE: while Maintenance is set, every request is answered ERROR_NOTIFY with it.</summary>
		public const int ERROR_MAINTENANCE = 2;
		public bool Maintenance;

		/// <summary>Ends every session, as the server's session timeout does: a client's next request is answered ERROR_NOTIFY.</summary>
		public void ExpireSessions()
		{
			lock (mLock) {
				mSessions.Clear();
			}
		}

		[Rpc(10200)]
		private void present_get_amount(Call c)
		{
			c.Push(10202, new { present_amount = (uint)c.Account.Presents.Count });
			c.Result(0);
		}

		[Rpc(5512)]
		private void friend_get_receive_count(Call c)
		{
			c.Push(5514, new { receive_count = (uint)c.Account.Friends.Values.Count(s => s == FRIEND_RECEIVE) });
			c.Result(0);
		}

		[Rpc(14000)]
		private void event_banner_get_list(Call c)
		{
			c.Push(14010, new { event_banner_info = Banners.Select(b => new { image_url = b.ImageUrl, link_value = b.LinkValue }).ToArray() });
			c.Result(0);
		}

		[Rpc(4000)]
		private void quest_check(Call c)
		{
			c.Push(4002, new { player_exp = QuestExpRate, money_free = QuestMoneyRate });
			c.Result(0);
		}

		[Rpc(24000)]
		private void commission_get_list(Call c)
		{
			c.Push(24002, new { commission_list = CommissionList(c.Account) });
			c.Result(0);
		}

		/// <summary>The cl_commission rows (id, name, kind, target id, count, item set) as the player stands: status 1 once the count is reached.</summary>
		public object[] CommissionList(Account a)
		{
			return Master.Rows("cl_commission").Select(row => {
				uint id = Master.U(row, 0), target = Master.U(row, 3);
				uint progress = row[2] switch {
					"QUEST_CLEAR" => (uint)a.Quests.Count(q => q.QuestId == target && q.IsCleared != 0),
					"UNIT_COUNT" => (uint)a.Units.Count,
					"PLAYER_LEVEL" => a.Player.Level,
					_ => 0u,
				};
				return (object)new {
					commission_id = id,
					status = progress >= Master.U(row, 4) ? 1 : 0,
					progress_count = progress,
					is_reward_receive = (byte)(a.CommissionsReceived.Contains(id) ? 1 : 0),
				};
			}).ToArray();
		}
	}
}
